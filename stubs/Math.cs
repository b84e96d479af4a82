// Stand-in for Unity's Vector3, Quaternion, Mathf and Random (UnityEngine is not to be had here).
using System;
using N = System.Numerics;

namespace UnityEngine
{
	/// <summary>
	/// Unlike Unity's Vector3, this stub defines no == operator, so comparisons fall back to exact
	/// field-by-field struct equality rather than Unity's approximate ==.
	/// </summary>
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z = 0)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new(0, 0);
		public static Vector3 one => new(1, 1, 1);
		public static Vector3 up => new(0, 1);
		public static Vector3 right => new(1, 0);
		public float sqrMagnitude => x * x + y * y + z * z;
		public float magnitude => MathF.Sqrt(sqrMagnitude);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);

		public void Normalize() => this = magnitude > 1e-5f ? this * (1 / magnitude) : zero;
		public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public struct Quaternion
	{
		N.Quaternion q;

		public static Quaternion identity => new() { q = N.Quaternion.Identity };
		public static Quaternion AngleAxis(float angle, Vector3 axis) =>
			new() { q = N.Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(new(axis.x, axis.y, axis.z)), angle * MathF.PI / 180) };
		public static Quaternion Inverse(Quaternion r) => new() { q = N.Quaternion.Inverse(r.q) };
		public static Quaternion operator *(Quaternion a, Quaternion b) => new() { q = a.q * b.q };

		public static Vector3 operator *(Quaternion r, Vector3 v)
		{
			var t = N.Vector3.Transform(new(v.x, v.y, v.z), r.q);
			return new(t.X, t.Y, t.Z);
		}

		public override string ToString() => $"({q.X:F2}, {q.Y:F2}, {q.Z:F2}, {q.W:F2})";
	}

	public static class Mathf
	{
		public static int FloorToInt(float f) => (int)MathF.Floor(f);
	}

	public static class Random
	{
		static readonly System.Random generator = new();

		// The max is left out.
		public static int Range(int min, int max) => generator.Next(min, max);
	}
}
