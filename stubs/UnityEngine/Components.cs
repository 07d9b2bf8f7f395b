// Stand-in for the Unity engine: the built-in components and services that the scripts call. No
// renderer, sound device or touch screen: what would play or open is printed.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

public class Camera : Behaviour {
	public static Camera main { get { return Engine.All<Camera>().FirstOrDefault(); } }
}

public class GUIElement : Behaviour {}

public class GUILayer : Behaviour {
	// The element whose small viewport square around its position holds the screen point.
	public GUIElement HitTest(Vector3 screenPosition) {
		return Engine.All<GUIElement>().FirstOrDefault(e =>
			Mathf.Abs(e.transform.position.x - screenPosition.x / Screen.width) <= 0.1f &&
			Mathf.Abs(e.transform.position.y - screenPosition.y / Screen.height) <= 0.1f);
	}
}

public class AudioClip : Object {}

public class AudioSource : Behaviour {
	public void PlayOneShot(AudioClip clip) { Debug.Log(name + " plays " + clip.name); }
	public void Stop() {}
}

public class Animation : Behaviour {
	public string clip;
	public void Play() { Play(clip); }
	public void Play(string animation) { Debug.Log(name + " plays " + animation); }
}

public class ParticleSystem : Component {
	public float duration;
}

public class Rigidbody : Component {
	public Vector3 velocity;
	// One physics step of 0.02 s on a mass of 1.
	public void AddForce(Vector3 force) { velocity += force * 0.02f; }
}

// A sphere at its object's position.
public class Collider : Component {
	public float radius = 0.5f;
}

public struct RaycastHit {
	public Collider collider;
}

public static class Physics {
	// The nearest collider that the ray meets within the distance, skipping one that holds its start.
	public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance) {
		hitInfo = new RaycastHit();
		float nearest = distance;
		direction = direction * (1 / direction.magnitude);
		foreach (Collider c in Engine.All<Collider>()) {
			Vector3 toCentre = c.transform.position - origin;
			float along = Vector3.Dot(toCentre, direction);
			float miss = Vector3.Dot(toCentre, toCentre) - along * along;
			float enter = along - Mathf.Sqrt(c.radius * c.radius - miss);
			if (toCentre.magnitude < c.radius || along < 0 || miss > c.radius * c.radius || enter > nearest) continue;
			nearest = enter;
			hitInfo.collider = c;
		}
		return hitInfo.collider;
	}
}

public static class PlayerPrefs {
	static Dictionary<string, float> values = new Dictionary<string, float>();
	public static float GetFloat(string key) { float v; values.TryGetValue(key, out v); return v; }
	public static int GetInt(string key) { return (int)GetFloat(key); }
	public static void SetFloat(string key, float value) { values[key] = value; }
	public static void SetInt(string key, int value) { values[key] = value; }
	public static void DeleteAll() { values.Clear(); }
}

public static class Application {
	public static string loadedLevelName;
	internal static string pending;
	// The switch happens at the end of the frame, through the host's builder.
	public static void LoadLevel(string name) { pending = name; }
	public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
}

public static class Screen {
	public static int width = 800;
	public static int height = 480;
}

public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

public struct Touch {
	public Vector2 position;
	public TouchPhase phase;
	public int fingerId;
}

public static class Input {
	// What the host set for this frame.
	public static Touch[] touches = new Touch[0];
	public static int touchCount { get { return touches.Length; } }
}

public static class Debug {
	public static void Log(object message) { System.Console.WriteLine(message); }
	public static void DrawRay(Vector3 start, Vector3 dir, Color color) {}
}
}
