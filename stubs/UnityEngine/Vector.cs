// Stand-in for the Unity engine: Vector3, Vector2, Quaternion and Mathf, with the members that the
// game's scripts call.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude
		{
			get { return (float)Math.Sqrt(this.x * this.x + this.y * this.y + this.z * this.z); }
		}

		public static float Angle(Vector3 from, Vector3 to)
		{
			float lengths = from.magnitude * to.magnitude;
			if (lengths < 1e-15f)
			{
				return 0f;
			}
			float cos = (from.x * to.x + from.y * to.y + from.z * to.z) / lengths;
			return (float)(Math.Acos(Math.Clamp(cos, -1f, 1f)) * 180.0 / Math.PI);
		}

		public override string ToString()
		{
			return "(" + this.x + ", " + this.y + ", " + this.z + ")";
		}
	}

	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 up
		{
			get { return new Vector2(0f, 1f); }
		}

		public static float Angle(Vector2 from, Vector2 to)
		{
			return Vector3.Angle(new Vector3(from.x, from.y, 0f), new Vector3(to.x, to.y, 0f));
		}

		public static Vector2 operator -(Vector2 a, Vector2 b)
		{
			return new Vector2(a.x - b.x, a.y - b.y);
		}
	}

	/// <summary>
	/// Holds the rotation as its Euler angles in degrees.
	/// </summary>
	public struct Quaternion
	{
		private Vector3 euler;

		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion { euler = new Vector3(wrap(x), wrap(y), wrap(z)) };
		}

		public Vector3 eulerAngles
		{
			get { return this.euler; }
		}

		public override string ToString()
		{
			return "Euler" + this.euler;
		}

		private static float wrap(float angle)
		{
			angle %= 360f;
			return angle < 0f ? angle + 360f : angle;
		}
	}

	public static class Mathf
	{
		public static float Abs(float f)
		{
			return Math.Abs(f);
		}

		/// <summary>
		/// The floor of 1e-5 is far above Unity's floor, which is Mathf.Epsilon times eight. So
		/// values near zero count as equal here where Unity tells them apart.
		/// </summary>
		public static bool Approximately(float a, float b)
		{
			return Math.Abs(b - a) < Math.Max(1e-6f * Math.Max(Math.Abs(a), Math.Abs(b)), 1e-5f);
		}
	}
}
