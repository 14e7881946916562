// Stand-in for the Unity engine's maths: vectors, quaternions, Mathf and Random, only as far as the game's scripts,
// the other stand-ins, the example and the tests call them. Quaternion arithmetic is handed on to System.Numerics.
using System;
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 one => new Vector3(1, 1, 1);
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 down => new Vector3(0, -1, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
		/// <summary>
		/// A vector shorter than 1e-6 gives zero in this stub; Unity's cut-off is 1e-5, so one
		/// between the two is scaled to length one here.
		/// </summary>
		public Vector3 normalized => magnitude > 1e-6f ? this / magnitude : zero;
		/// <summary>
		/// Any index other than 0 or 1 gives z in this stub, where Unity's indexer throws
		/// IndexOutOfRangeException outside 0 to 2.
		/// </summary>
		internal float this[int i] => i == 0 ? x : i == 1 ? y : z;
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator *(float d, Vector3 a) => a * d;
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
		// As the engine does: equal when they are closer than 1e-5.
		public static bool operator ==(Vector3 a, Vector3 b) => (a - b).magnitude < 1e-5f;
		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
		public override bool Equals(object o) => o is Vector3 v && this == v;
		public override int GetHashCode() => HashCode.Combine(x, y, z);
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Mathf.Clamp01(t);
		public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
		internal N.Vector3 Num => new N.Vector3(x, y, z);
		internal static Vector3 From(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public override string ToString() => $"({x:0.00}, {y:0.00})";
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity => new Quaternion(0, 0, 0, 1);
		N.Quaternion Num => new N.Quaternion(x, y, z, w);
		static Quaternion From(N.Quaternion q) => new Quaternion(q.X, q.Y, q.Z, q.W);
		internal Quaternion normalized => Num.Length() < 1e-6f ? identity : From(N.Quaternion.Normalize(Num));
		static N.Quaternion Turn(float x, float y, float z, float degrees) =>
			N.Quaternion.CreateFromAxisAngle(new N.Vector3(x, y, z), degrees * MathF.PI / 180);

		// The engine's order: Z first, then X, then Y.
		public static Quaternion Euler(float x, float y, float z) => From(Turn(0, 1, 0, y) * Turn(1, 0, 0, x) * Turn(0, 0, 1, z));
		public static Quaternion Euler(Vector3 e) => Euler(e.x, e.y, e.z);
		public Vector3 eulerAngles
		{
			get
			{
				var m = N.Matrix4x4.CreateFromQuaternion(N.Quaternion.Normalize(Num));
				float ex, ey, ez;
				if (MathF.Abs(m.M32) < 0.9999f)
				{
					ex = MathF.Asin(-m.M32); ey = MathF.Atan2(m.M31, m.M33); ez = MathF.Atan2(m.M12, m.M22);
				}
				else
				{
					ex = MathF.CopySign(MathF.PI / 2, -m.M32); ey = MathF.Atan2(-m.M13, m.M11); ez = 0;
				}
				return new Vector3(Degrees(ex), Degrees(ey), Degrees(ez));
			}
		}
		static float Degrees(float radians) { var d = radians * 180 / MathF.PI % 360; return d < 0 ? d + 360 : d; }

		public static Quaternion operator *(Quaternion a, Quaternion b) => From(a.Num * b.Num);
		public static Vector3 operator *(Quaternion q, Vector3 v) => Vector3.From(N.Vector3.Transform(v.Num, q.Num));
		public static Quaternion Inverse(Quaternion q) => From(N.Quaternion.Inverse(q.Num));
		public static Quaternion FromToRotation(Vector3 from, Vector3 to)
		{
			var a = N.Vector3.Normalize(from.Num); var b = N.Vector3.Normalize(to.Num);
			var axis = N.Vector3.Cross(a, b);
			var dot = Math.Clamp(N.Vector3.Dot(a, b), -1f, 1f);
			if (axis.Length() < 1e-6f)
				return dot > 0 ? identity : From(N.Quaternion.CreateFromAxisAngle(MathF.Abs(a.X) < 0.9f ? N.Vector3.UnitX : N.Vector3.UnitY, MathF.PI));
			return From(N.Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(axis), MathF.Acos(dot)));
		}
		public static Quaternion LookRotation(Vector3 forward)
		{
			var f = N.Vector3.Normalize(forward.Num);
			var up = MathF.Abs(f.Y) > 0.9999f ? N.Vector3.UnitZ : N.Vector3.UnitY;
			var r = N.Vector3.Normalize(N.Vector3.Cross(up, f));
			var u = N.Vector3.Cross(f, r);
			return From(N.Quaternion.CreateFromRotationMatrix(new N.Matrix4x4(r.X, r.Y, r.Z, 0, u.X, u.Y, u.Z, 0, f.X, f.Y, f.Z, 0, 0, 0, 0, 1)));
		}
	}

	public static class Mathf
	{
		public static float Clamp01(float t) => Math.Clamp(t, 0f, 1f);
		public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		public static void InitState(int seed) => random = new System.Random(seed);
		public static int Range(int min, int max) => max > min ? random.Next(min, max) : min;
		/// <summary>
		/// NextDouble stays below 1, so max is reached here only through float rounding, while
		/// Unity's float Random.Range includes max.
		/// </summary>
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}
}
