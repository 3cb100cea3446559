// Stand-in for the Unity engine (not the engine itself): vectors, rotations, colours and maths.
using System;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 one { get { return new Vector3 (1, 1, 1); } }
		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }

		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator * (float d, Vector3 a) { return a * d; }

		// Moves at most maxDistanceDelta towards target, stopping on it.
		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta) {
			Vector3 d = target - current;
			float length = d.magnitude;
			if (length <= maxDistanceDelta || length == 0)
				return target;
			return current + d * (maxDistanceDelta / length);
		}

		public override string ToString () {
			return string.Format ("({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Quaternion {
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		// Degrees; turns about z, then x, then y.
		public static Quaternion Euler (float x, float y, float z) {
			float hx = x * Mathf.Deg2Rad / 2, hy = y * Mathf.Deg2Rad / 2, hz = z * Mathf.Deg2Rad / 2;
			Quaternion qx = new Quaternion ((float)Math.Sin (hx), 0, 0, (float)Math.Cos (hx));
			Quaternion qy = new Quaternion (0, (float)Math.Sin (hy), 0, (float)Math.Cos (hy));
			Quaternion qz = new Quaternion (0, 0, (float)Math.Sin (hz), (float)Math.Cos (hz));
			return qy * qx * qz;
		}

		public static Quaternion Euler (Vector3 euler) {
			return Euler (euler.x, euler.y, euler.z);
		}

		// Angles in 0..360, read back in the order Euler builds them.
		public Vector3 eulerAngles {
			get {
				float m12 = 2 * (y * z - w * x);
				float ax, ay, az;
				if (Math.Abs (m12) < 0.99999f) {
					ax = (float)Math.Asin (-m12);
					ay = (float)Math.Atan2 (2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
					az = (float)Math.Atan2 (2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				} else {
					ax = (float)(Math.PI / 2) * -Math.Sign (m12);
					ay = (float)Math.Atan2 (-2 * (x * z - w * y), 1 - 2 * (y * y + z * z));
					az = 0;
				}
				return new Vector3 (Mathf.Repeat (ax * Mathf.Rad2Deg, 360), Mathf.Repeat (ay * Mathf.Rad2Deg, 360), Mathf.Repeat (az * Mathf.Rad2Deg, 360));
			}
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			Vector3 u = new Vector3 (q.x, q.y, q.z);
			Vector3 t = Cross (u, v) * 2;
			return v + t * q.w + Cross (u, t);
		}

		static Vector3 Cross (Vector3 a, Vector3 b) {
			return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}
	}

	public static class Mathf {
		public const float Deg2Rad = (float)(Math.PI / 180);
		public const float Rad2Deg = (float)(180 / Math.PI);

		public static int FloorToInt (float f) {
			return (int)Math.Floor (f);
		}

		public static float Clamp01 (float value) {
			return value < 0 ? 0 : value > 1 ? 1 : value;
		}

		/// <summary>
		/// Unity's Mathf.Repeat clamps its result to 0..length; this stub does not, so float
		/// rounding can return length itself.
		/// </summary>
		public static float Repeat (float t, float length) {
			return t - (float)Math.Floor (t / length) * length;
		}

		public static float Lerp (float a, float b, float t) {
			return a + (b - a) * Clamp01 (t);
		}

		// The signed difference from current to target, in -180..180.
		public static float DeltaAngle (float current, float target) {
			float delta = Repeat (target - current, 360);
			return delta > 180 ? delta - 360 : delta;
		}

		// Lerp between angles the short way round.
		public static float LerpAngle (float a, float b, float t) {
			return a + DeltaAngle (a, b) * Clamp01 (t);
		}
	}

	public static class Random {
		static System.Random random = new System.Random ();

		// A random point inside the sphere of radius 1.
		public static Vector3 insideUnitSphere {
			get {
				while (true) {
					Vector3 v = new Vector3 ((float)random.NextDouble () * 2 - 1, (float)random.NextDouble () * 2 - 1, (float)random.NextDouble () * 2 - 1);
					if (v.magnitude <= 1)
						return v;
				}
			}
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a = 1) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color (1, 1, 1); } }
		public static Color green { get { return new Color (0, 1, 0); } }
		public static Color red { get { return new Color (1, 0, 0); } }
		public static Color blue { get { return new Color (0, 0, 1); } }
		public static Color yellow { get { return new Color (1, 0.92f, 0.016f); } }
	}

	public struct Color32 {
		public byte r, g, b, a;

		public Color32 (byte r, byte g, byte b, byte a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static implicit operator Color (Color32 c) {
			return new Color (c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
		}
	}
}
