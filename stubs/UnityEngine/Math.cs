// Stand-in for the Unity engine: vectors, colours, Mathf, Random and Time.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 down { get { return new Vector2(0, -1); } }

		public static Vector2 operator *(Vector2 v, float d) { return new Vector2(v.x * d, v.y * d); }

		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }

		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }

		// t is clamped to 0..1
		public static Vector2 Lerp(Vector2 a, Vector2 b, float t)
		{
			t = Mathf.Clamp(t, 0f, 1f);
			return new Vector2(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t);
		}

		public override string ToString() { return "(" + x.ToString("0.00") + ", " + y.ToString("0.00") + ")"; }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z = 0)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString() { return "(" + x.ToString("0.00") + ", " + y.ToString("0.00") + ", " + z.ToString("0.00") + ")"; }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1f)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color(1, 1, 1); } }
		public static Color black { get { return new Color(0, 0, 0); } }

		public override string ToString() { return "RGBA(" + string.Join(", ", r.ToString("0.000"), g.ToString("0.000"), b.ToString("0.000"), a.ToString("0.000")) + ")"; }
	}

	public struct Color32
	{
		public byte r, g, b, a;

		public Color32(byte r, byte g, byte b, byte a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
	}

	public static class Mathf
	{
		/// <summary>
		/// Where min is above max this Clamp always returns min, while Unity's Mathf.Clamp returns
		/// max for any value at or above min; the int and float overloads here act alike.
		/// </summary>
		public static int Clamp(int value, int min, int max) { return Math.Max(min, Math.Min(max, value)); }

		public static float Clamp(float value, float min, float max) { return Math.Max(min, Math.Min(max, value)); }

		public static float Sin(float f) { return (float)Math.Sin(f); }
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		// The maximum is excluded; equal bounds return the minimum, and a minimum above the maximum
		// counts down from the minimum, the maximum still excluded
		public static int Range(int min, int max)
		{
			return min <= max ? generator.Next(min, max) : min - generator.Next(0, min - max);
		}

		// Both bounds included
		public static float Range(float min, float max)
		{
			return min + (max - min) * (generator.Next(0, 16777217) / 16777216f);
		}
	}

	public static class Time
	{
		public static float time { get { return (float)Host.now; } }
	}
}
