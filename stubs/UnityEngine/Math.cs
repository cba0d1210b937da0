// Stand-in for the Unity engine, which is a host that is not rebuilt here: the value types and
// maths the scripts use.
using static System.FormattableString;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
		public static Vector3 up { get { return new Vector3(0f, 1f, 0f); } }
		public float magnitude { get { return (float)System.Math.Sqrt(x * x + y * y + z * z); } }
		public Vector3 normalized { get { float m = magnitude; return m > 1e-5f ? this / m : zero; } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator / (Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
		// Equal when closer than 1e-5, as in Unity.
		public static bool operator == (Vector3 a, Vector3 b) { return (a - b).magnitude < 1e-5f; }
		public static bool operator != (Vector3 a, Vector3 b) { return !(a == b); }
		/// <summary>
		/// Equals reuses the approximate ==, so vectors closer than 1e-5 count as equal; Unity's
		/// Equals compares the three components exactly.
		/// </summary>
		public override bool Equals (object other) { return other is Vector3 && this == (Vector3)other; }
		public override int GetHashCode () { return x.GetHashCode() ^ y.GetHashCode() << 2 ^ z.GetHashCode() >> 2; }
		public override string ToString () { return Invariant($"({x:F1}, {y:F1}, {z:F1})"); }

		public static float Distance (Vector3 a, Vector3 b) { return (a - b).magnitude; }

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta) {
			var toTarget = target - current;
			float distance = toTarget.magnitude;
			return distance <= maxDistanceDelta || distance == 0f ? target : current + toTarget / distance * maxDistanceDelta;
		}
	}

	public static class Mathf {
		public static int RoundToInt (float f) { return (int)System.Math.Round(f); }

		public static int Clamp (int value, int min, int max) { return value < min ? min : value > max ? max : value; }
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color yellow { get { return new Color(1f, 0.92156863f, 0.015686275f, 1f); } }
		public static Color black { get { return new Color(0f, 0f, 0f, 1f); } }
		public override string ToString () { return Invariant($"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})"); }
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	// Named only by an alias in ChangePlayerTag.
	public static class Random { }
}

// Named only by a using directive in PackedTextureTiles.
namespace UnityEngine.UI { }
