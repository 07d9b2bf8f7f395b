// Stand-in for the Unity engine: vectors, colours and maths. Quaternion holds the identity alone.
namespace UnityEngine {

public struct Vector2 {
	public float x, y;
	public Vector2(float x, float y) { this.x = x; this.y = y; }
	public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
}

public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	
	public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
	public static Vector3 back { get { return new Vector3(0, 0, -1); } }
	public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
	public static Vector3 right { get { return new Vector3(1, 0, 0); } }
	public float magnitude { get { return Mathf.Sqrt(Dot(this, this)); } }
	
	public static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
	public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }
	public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
	public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
	public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	public override string ToString() { return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z); }
}

public struct Quaternion {
	public static Quaternion identity { get { return new Quaternion(); } }
}

public struct Color {
	public float r, g, b, a;
	public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
	public static Color white { get { return new Color(1, 1, 1); } }
	public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f); } }
	public static Color black { get { return new Color(0, 0, 0); } }
	public static Color red { get { return new Color(1, 0, 0); } }
}

public static class Mathf {
	public const float PI = (float)System.Math.PI;
	public const float Deg2Rad = PI / 180;
	public const float Rad2Deg = 180 / PI;
	public static float Abs(float f) { return System.Math.Abs(f); }
	public static int Max(int a, int b) { return System.Math.Max(a, b); }
	public static float Clamp(float value, float min, float max) { return System.Math.Min(System.Math.Max(value, min), max); }
	public static float Sqrt(float f) { return (float)System.Math.Sqrt(f); }
	public static float Sin(float f) { return (float)System.Math.Sin(f); }
	public static float Cos(float f) { return (float)System.Math.Cos(f); }
	public static float Atan2(float y, float x) { return (float)System.Math.Atan2(y, x); }
}

public static class Random {
	static System.Random random = new System.Random();
	/// <summary>
	/// Never returns max, which Unity's float Range can.
	/// </summary>
	public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
}
}
