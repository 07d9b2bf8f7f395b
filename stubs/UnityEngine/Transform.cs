// Stand-in for the Unity engine: a transform with a parent, a position and Euler angles in degrees.
using System.Linq;

namespace UnityEngine {

public class Transform : Component {
	public Transform parent;
	public Vector3 localPosition;
	public Vector3 localEulerAngles;
	
	public Vector3 position {
		get { return parent ? parent.position + parent.TransformDirection(localPosition) : localPosition; }
		set { localPosition = parent ? parent.InverseTransformDirection(value - parent.position) : value; }
	}
	
	public Vector3 forward { get { return TransformDirection(Vector3.forward); } }
	
	public Vector3 TransformDirection(float x, float y, float z) { return TransformDirection(new Vector3(x, y, z)); }
	
	public Vector3 TransformDirection(Vector3 v) {
		// Unity's order: about z, then x, then y.
		v = AboutY(AboutX(AboutZ(v, localEulerAngles.z), localEulerAngles.x), localEulerAngles.y);
		return parent ? parent.TransformDirection(v) : v;
	}
	
	Vector3 InverseTransformDirection(Vector3 v) {
		if (parent) v = parent.InverseTransformDirection(v);
		return AboutZ(AboutX(AboutY(v, -localEulerAngles.y), -localEulerAngles.x), -localEulerAngles.z);
	}
	
	public void Translate(Vector3 v) { position += TransformDirection(v); }
	
	// Adds the angles: right for turns about one axis, which is all the scripts make.
	public void Rotate(Vector3 eulerAngles) { localEulerAngles += eulerAngles; }
	
	/// <summary>
	/// Writes the direction's angles as local angles. Under a rotated parent this differs from
	/// Unity, which sets the world rotation.
	/// </summary>
	public void LookAt(Transform target) {
		Vector3 d = target.position - position;
		float flat = Mathf.Sqrt(d.x * d.x + d.z * d.z);
		localEulerAngles = new Vector3(-Mathf.Atan2(d.y, flat) * Mathf.Rad2Deg, Mathf.Atan2(d.x, d.z) * Mathf.Rad2Deg, 0);
	}
	
	/// <summary>
	/// A path such as a/b finds nothing here, while Unity's Find follows it through the children.
	/// </summary>
	public Transform Find(string name) {
		GameObject child = Engine.objects.FirstOrDefault(o => o.transform.parent == this && o.name == name);
		return child ? child.transform : null;
	}
	
	static Vector3 AboutX(Vector3 v, float a) {
		float c = Mathf.Cos(a * Mathf.Deg2Rad), s = Mathf.Sin(a * Mathf.Deg2Rad);
		return new Vector3(v.x, v.y * c - v.z * s, v.y * s + v.z * c);
	}
	
	static Vector3 AboutY(Vector3 v, float a) {
		float c = Mathf.Cos(a * Mathf.Deg2Rad), s = Mathf.Sin(a * Mathf.Deg2Rad);
		return new Vector3(v.x * c + v.z * s, v.y, v.z * c - v.x * s);
	}
	
	static Vector3 AboutZ(Vector3 v, float a) {
		float c = Mathf.Cos(a * Mathf.Deg2Rad), s = Mathf.Sin(a * Mathf.Deg2Rad);
		return new Vector3(v.x * c - v.y * s, v.x * s + v.y * c, v.z);
	}
}
}
