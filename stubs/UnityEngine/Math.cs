// Stand-in for Unity's math types (Vector2, Vector3, Color, Rect, Mathf, Random): only what the game calls.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 down { get { return new Vector3(0, -1, 0); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 back { get { return new Vector3(0, 0, -1); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public Vector3 normalized { get { float m = magnitude; return m > 1e-6f ? this / m : zero; } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator *(float d, Vector3 a) { return a * d; }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }
		public static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
		public static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
		public static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
		public static Vector3 ClampMagnitude(Vector3 v, float max) { return v.magnitude > max ? v.normalized * max : v; }
		public override string ToString() { return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public Color(float r, float g, float b) : this(r, g, b, 1) { }
		public static Color white { get { return new Color(1, 1, 1); } }
		public static Color green { get { return new Color(0, 1, 0); } }
		public static Color red { get { return new Color(1, 0, 0); } }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
	}

	public static class Mathf
	{
		public static float Sin(float f) { return (float)Math.Sin(f); }
		public static int Max(int a, int b) { return Math.Max(a, b); }
	}

	public static class Random
	{
		internal static System.Random source = new System.Random();
		/// <summary>The integer form excludes max, as Unity's does.</summary>
		public static int Range(int min, int max) { return max <= min ? min : source.Next(min, max); }
	}

	/// <summary>A rotation as a 3x3 matrix whose columns are the rotated right, up and forward axes.</summary>
	internal struct Rot
	{
		public Vector3 c0, c1, c2;
		public static Rot identity { get { return new Rot { c0 = Vector3.right, c1 = Vector3.up, c2 = Vector3.forward }; } }
		public static Vector3 operator *(Rot r, Vector3 v) { return r.c0 * v.x + r.c1 * v.y + r.c2 * v.z; }
		public static Rot operator *(Rot a, Rot b) { return new Rot { c0 = a * b.c0, c1 = a * b.c1, c2 = a * b.c2 }; }
		public Rot inverse { get { return new Rot { c0 = new Vector3(c0.x, c1.x, c2.x), c1 = new Vector3(c0.y, c1.y, c2.y), c2 = new Vector3(c0.z, c1.z, c2.z) }; } }

		static Rot Axis(int axis, float deg)
		{
			float a = deg * (float)Math.PI / 180f, c = (float)Math.Cos(a), s = (float)Math.Sin(a);
			if (axis == 0) return new Rot { c0 = Vector3.right, c1 = new Vector3(0, c, s), c2 = new Vector3(0, -s, c) };
			if (axis == 1) return new Rot { c0 = new Vector3(c, 0, -s), c1 = Vector3.up, c2 = new Vector3(s, 0, c) };
			return new Rot { c0 = new Vector3(c, s, 0), c1 = new Vector3(-s, c, 0), c2 = Vector3.forward };
		}

		/// <summary>Unity's order: Z first, then X, then Y.</summary>
		public static Rot Euler(Vector3 e) { return Axis(1, e.y) * Axis(0, e.x) * Axis(2, e.z); }

		public Vector3 ToEuler()
		{
			float x = (float)Math.Asin(Math.Clamp(-c2.y, -1f, 1f));
			float y = (float)Math.Atan2(c2.x, c2.z), z = (float)Math.Atan2(c0.y, c1.y);
			return new Vector3(Deg(x), Deg(y), Deg(z));
		}

		static float Deg(float rad)
		{
			// Rounds to four decimals and wraps into [0, 360). Unity's euler angles also fall in
			// that range but are not rounded, so readings here can differ from Unity's in the last
			// digits.
			float d = (float)Math.Round(rad * 180f / Math.PI, 4) % 360f;
			return d < 0 ? d + 360f : d + 0f;
		}

		public static Rot Look(Vector3 forward, Vector3 up)
		{
			Vector3 z = forward.normalized;
			if (z.magnitude < 0.5f) return identity;
			Vector3 x = Vector3.Cross(up, z).normalized;
			if (x.magnitude < 0.5f) x = Vector3.right;
			return new Rot { c0 = x, c1 = Vector3.Cross(z, x), c2 = z };
		}
	}
}
