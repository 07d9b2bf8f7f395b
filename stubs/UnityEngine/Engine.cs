// Stand-in for the Unity engine: objects, components and the frame that runs them. No renderer.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

public class Object {
	public virtual string name { get; set; }
	internal bool destroyed;
	
	// False for null or destroyed, as in Unity.
	public static implicit operator bool(Object o) { return o != null && !o.destroyed; }
	
	/// <summary>
	/// Unity applies the rotation, keeps the original's active state and copies any Object. This
	/// stub ignores the rotation, always activates the copy and takes only a GameObject.
	/// </summary>
	public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
		GameObject copy = Engine.Copy((GameObject)original, null);
		copy.name += "(Clone)";
		copy.SetActive(true);
		copy.transform.position = position;
		return copy;
	}
	
	public static void Destroy(Object obj, float t = 0) {
		Engine.doomed.Add(new KeyValuePair<GameObject, float>((GameObject)obj, Time.time + t));
	}
}

public class GameObject : Object {
	public string tag = "Untagged";
	public bool activeSelf = true;
	public Transform transform;
	internal List<Component> components = new List<Component>();
	
	public GameObject(string name) {
		this.name = name;
		transform = AddComponent<Transform>();
		Engine.objects.Add(this);
	}
	
	public bool activeInHierarchy { get { return activeSelf && (!transform.parent || transform.parent.gameObject.activeInHierarchy); } }
	public Animation animation { get { return GetComponent<Animation>(); } }
	public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
	
	public void SetActive(bool value) { activeSelf = value; }
	
	public T AddComponent<T>() where T : Component, new() {
		T c = new T();
		c.gameObject = this;
		components.Add(c);
		return c;
	}
	
	public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
	
	public void SendMessage(string method) {
		if (!Engine.Send(this, method))
			Debug.Log("SendMessage " + method + " has no receiver!");
	}
	
	public static GameObject FindGameObjectWithTag(string tag) {
		return Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
	}
}

public class Component : Object {
	public GameObject gameObject;
	internal bool started;
	
	public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
	public Transform transform { get { return gameObject.transform; } }
	public AudioSource audio { get { return GetComponent<AudioSource>(); } }
	public Animation animation { get { return GetComponent<Animation>(); } }
	public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
	
	public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	public void SendMessage(string method) { gameObject.SendMessage(method); }
	
	/// <summary>
	/// Fields are copied as they are, so a reference to an object in the copied hierarchy still
	/// points at the original. Unity's Instantiate points such references at the clone.
	/// </summary>
	internal void CopyTo(GameObject to) {
		Component c = (Component)MemberwiseClone();
		c.gameObject = to;
		c.started = false;
		to.components.Add(c);
	}
}

public class Behaviour : Component {}

public class MonoBehaviour : Behaviour {
	public void StartCoroutine(IEnumerator routine) { Engine.Run(this, routine); }
	public static void print(object message) { Debug.Log(message); }
}

public class WaitForSeconds {
	internal float seconds;
	public WaitForSeconds(float seconds) { this.seconds = seconds; }
}

public static class Time {
	public static float deltaTime;
	public static float time;
}

/// <summary>
/// The host's handle on the stand-in: the scene's objects, a frame, and the scene builder that
/// LoadLevel hands on to.
/// </summary>
public static class Engine {
	public static List<GameObject> objects = new List<GameObject>();
	public static System.Action<string> build;
	internal static List<KeyValuePair<GameObject, float>> doomed = new List<KeyValuePair<GameObject, float>>();
	
	class Routine { public MonoBehaviour owner; public IEnumerator body; public float wake; }
	static List<Routine> routines = new List<Routine>();
	static HashSet<KeyValuePair<Collider, Collider>> touching = new HashSet<KeyValuePair<Collider, Collider>>();
	
	public static IEnumerable<T> All<T>() where T : Component {
		return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToList();
	}
	
	public static void Load(string scene) {
		foreach (GameObject o in objects.ToArray())
			Kill(o);
		routines.Clear();
		doomed.Clear();
		Application.loadedLevelName = scene;
		build(scene);
	}
	
	public static void Frame(float dt) {
		Time.deltaTime = dt;
		Time.time += dt;
		foreach (MonoBehaviour c in All<MonoBehaviour>())
			if (!c.started) { c.started = true; Call(c, "Start"); }
		foreach (MonoBehaviour c in All<MonoBehaviour>())
			if (c.started) Call(c, "Update");
		// A coroutine ends here only when its owner is destroyed. Unity also stops it when the
		// owner's object is deactivated.
		foreach (Routine r in routines.ToArray())
			if (!r.owner || r.wake <= Time.time && !Step(r)) routines.Remove(r);
		
		List<Collider> cs = All<Collider>().ToList();
		HashSet<KeyValuePair<Collider, Collider>> now = new HashSet<KeyValuePair<Collider, Collider>>();
		// Every overlapping pair of colliders gets OnTriggerEnter here. Unity needs a trigger
		// collider and a Rigidbody on one of the two.
		for (int i = 0; i < cs.Count; i++)
			for (int j = i + 1; j < cs.Count; j++) {
				KeyValuePair<Collider, Collider> pair = new KeyValuePair<Collider, Collider>(cs[i], cs[j]);
				if (Vector3.Distance(cs[i].transform.position, cs[j].transform.position) >= cs[i].radius + cs[j].radius) continue;
				now.Add(pair);
				if (touching.Contains(pair)) continue;
				Send(cs[i].gameObject, "OnTriggerEnter", cs[j]);
				Send(cs[j].gameObject, "OnTriggerEnter", cs[i]);
			}
		touching = now;
		
		// Moves by velocity alone, while Unity would also add gravity.
		foreach (Rigidbody b in All<Rigidbody>())
			b.transform.position += b.velocity * dt;
		foreach (KeyValuePair<GameObject, float> d in doomed.ToArray())
			if (d.Value <= Time.time) { doomed.Remove(d); Kill(d.Key); }
		if (Application.pending != null) {
			string scene = Application.pending;
			Application.pending = null;
			Load(scene);
		}
	}
	
	// Calls the named method, private too, on each component; an IEnumerator result runs as a coroutine.
	internal static bool Send(GameObject o, string method, params object[] args) {
		bool found = false;
		foreach (Component c in o.components.ToArray())
			found |= Call(c, method, args);
		return found;
	}
	
	static bool Call(Component c, string method, params object[] args) {
		MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (m == null) return false;
		IEnumerator routine = m.Invoke(c, args) as IEnumerator;
		if (routine != null) Run((MonoBehaviour)c, routine);
		return true;
	}
	
	internal static void Run(MonoBehaviour owner, IEnumerator body) {
		Routine r = new Routine { owner = owner, body = body };
		if (Step(r)) routines.Add(r);
	}
	
	static bool Step(Routine r) {
		if (!r.body.MoveNext()) return false;
		WaitForSeconds w = r.body.Current as WaitForSeconds;
		r.wake = Time.time + (w != null ? w.seconds : 0);
		return true;
	}
	
	static void Kill(GameObject o) {
		if (o.destroyed) return;
		o.destroyed = true;
		foreach (Component c in o.components) {
			c.destroyed = true;
			if (c.started) Call(c, "OnDestroy");
		}
		objects.Remove(o);
		foreach (GameObject child in objects.Where(x => x.transform.parent == o.transform).ToList())
			Kill(child);
	}
	
	internal static GameObject Copy(GameObject original, Transform parent) {
		GameObject copy = new GameObject(original.name);
		copy.tag = original.tag;
		copy.activeSelf = original.activeSelf;
		copy.transform.parent = parent;
		copy.transform.localPosition = original.transform.localPosition;
		copy.transform.localEulerAngles = original.transform.localEulerAngles;
		foreach (Component c in original.components)
			if (!(c is Transform)) c.CopyTo(copy);
		foreach (GameObject child in objects.Where(x => x.transform.parent == original.transform).ToList())
			Copy(child, copy.transform);
		return copy;
	}
}
}
