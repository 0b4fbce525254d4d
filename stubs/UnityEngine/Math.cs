// Stand-in for Unity's value types Vector3, Quaternion and Rect.
using System;

namespace UnityEngine
{
	public record struct Vector3 (float x, float y, float z) {
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) {
			t = Math.Clamp(t, 0f, 1f);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
	}

	public record struct Quaternion (float x, float y, float z, float w) {
		/// <summary>
		/// The rotation by z, then x, then y degrees, as Unity composes Euler angles.
		/// </summary>
		public static Quaternion Euler (float x, float y, float z) {
			float r = MathF.PI / 360;
			float cx = MathF.Cos(x * r), sx = MathF.Sin(x * r), cy = MathF.Cos(y * r), sy = MathF.Sin(y * r);
			float cz = MathF.Cos(z * r), sz = MathF.Sin(z * r);
			return new Quaternion(sx * cy * cz + cx * sy * sz, cx * sy * cz - sx * cy * sz,
				cx * cy * sz - sx * sy * cz, cx * cy * cz + sx * sy * sz);
		}

		/// <summary>
		/// Normalised linear interpolation along the shorter arc, t clamped to 0..1.
		/// </summary>
		public static Quaternion Lerp (Quaternion a, Quaternion b, float t) {
			t = Math.Clamp(t, 0f, 1f);
			float s = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w < 0 ? -1 : 1;
			Quaternion q = new Quaternion(a.x + (s * b.x - a.x) * t, a.y + (s * b.y - a.y) * t,
				a.z + (s * b.z - a.z) * t, a.w + (s * b.w - a.w) * t);
			float n = MathF.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
		}
	}

	public record struct Rect (float x, float y, float width, float height);
}
