// Engine stand-in (not Unity): the value types the game's scripts use, with only the members they call.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero { get { return new Vector2(0, 0); } }
		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public override string ToString() { return "(" + x + ", " + y + ")"; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public Vector3(float x, float y) : this(x, y, 0) { }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public float xMax { get { return x + width; } }
		public float yMax { get { return y + height; } }
		public bool Contains(Vector2 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
		/// <summary>
		/// Rounds to one decimal with bare comma-separated numbers; Unity prints each field
		/// labelled, with two decimals.
		/// </summary>
		public override string ToString() { return Fmt(x) + "," + Fmt(y) + "," + Fmt(width) + "," + Fmt(height); }
		internal static string Fmt(float f) { return Math.Round(f, 1).ToString(System.Globalization.CultureInfo.InvariantCulture); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public Color(float r, float g, float b) : this(r, g, b, 1) { }
		public static Color black { get { return new Color(0, 0, 0); } }
		public static Color white { get { return new Color(1, 1, 1); } }
		public static Color red { get { return new Color(1, 0, 0); } }
		public static Color green { get { return new Color(0, 1, 0); } }
		public static Color blue { get { return new Color(0, 0, 1); } }
		public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f); } }
	}

	public struct Quaternion
	{
		public float angle;
		public static Quaternion identity { get { return new Quaternion(); } }
		/// <summary>
		/// Only the z angle is kept and x and y turns are dropped, unlike Unity's full rotation.
		/// </summary>
		public static Quaternion Euler(float x, float y, float z) { return new Quaternion { angle = z }; }
	}

	/// <summary>Only the 2D part (rotation, scale, translation in the plane) of Unity's matrix is kept.</summary>
	public struct Matrix4x4
	{
		public float m00, m01, m03, m10, m11, m13;
		bool set;
		public static Matrix4x4 identity { get { return new Matrix4x4 { m00 = 1, m11 = 1, set = true }; } }
		/// <summary>
		/// A default-constructed matrix counts as identity here; in Unity it is all zeros.
		/// </summary>
		Matrix4x4 N { get { return set ? this : identity; } }
		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
		{
			double a = q.angle * Math.PI / 180;
			float c = (float)Math.Cos(a), n = (float)Math.Sin(a);
			return new Matrix4x4 { m00 = c * s.x, m01 = -n * s.y, m03 = pos.x, m10 = n * s.x, m11 = c * s.y, m13 = pos.y, set = true };
		}
		public static Matrix4x4 operator *(Matrix4x4 p, Matrix4x4 q)
		{
			Matrix4x4 a = p.N, b = q.N;
			return new Matrix4x4 {
				m00 = a.m00 * b.m00 + a.m01 * b.m10, m01 = a.m00 * b.m01 + a.m01 * b.m11, m03 = a.m00 * b.m03 + a.m01 * b.m13 + a.m03,
				m10 = a.m10 * b.m00 + a.m11 * b.m10, m11 = a.m10 * b.m01 + a.m11 * b.m11, m13 = a.m10 * b.m03 + a.m11 * b.m13 + a.m13,
				set = true };
		}
		public Vector3 MultiplyPoint(Vector3 p) { Matrix4x4 a = N; return new Vector3(a.m00 * p.x + a.m01 * p.y + a.m03, a.m10 * p.x + a.m11 * p.y + a.m13, p.z); }
		public Matrix4x4 inverse {
			get {
				Matrix4x4 a = N;
				float det = a.m00 * a.m11 - a.m01 * a.m10;
				Matrix4x4 r = new Matrix4x4 { m00 = a.m11 / det, m01 = -a.m01 / det, m10 = -a.m10 / det, m11 = a.m00 / det, set = true };
				r.m03 = -(r.m00 * a.m03 + r.m01 * a.m13);
				r.m13 = -(r.m10 * a.m03 + r.m11 * a.m13);
				return r;
			}
		}
		internal bool IsIdentity { get { Matrix4x4 a = N; return a.m00 == 1 && a.m11 == 1 && a.m01 == 0 && a.m10 == 0 && a.m03 == 0 && a.m13 == 0; } }
	}

	public static class Mathf
	{
		public static float Abs(float f) { return Math.Abs(f); }
		public static int Abs(int f) { return Math.Abs(f); }
		public static float Clamp(float v, float min, float max) { return v < min ? min : v > max ? max : v; }
		public static int Clamp(int v, int min, int max) { return v < min ? min : v > max ? max : v; }
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp(t, 0, 1); }
		public static float MoveTowards(float cur, float target, float maxDelta)
		{
			if (Math.Abs(target - cur) <= maxDelta) return target;
			return cur + Math.Sign(target - cur) * maxDelta;
		}
		public static float Atan2(float y, float x) { return (float)Math.Atan2(y, x); }
		public static float Sqrt(float f) { return (float)Math.Sqrt(f); }
	}

	public static class Random
	{
		/// <summary>
		/// Seeded with 1, so every run gives the same sequence; Unity's generator is seeded
		/// differently each run.
		/// </summary>
		static System.Random rng = new System.Random(1);
		public static int Range(int min, int max) { return rng.Next(min, max); }
		public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }
	}

	public enum KeyCode { None, Escape }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
	public enum TextureFormat { RGB24 = 3, DXT5 = 12 }
	public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation }
	public enum FocusType { Native, Keyboard, Passive }
	public enum SystemLanguage { English, Spanish }
	public enum EventType
	{
		MouseDown = 0, MouseUp = 1, MouseMove = 2, MouseDrag = 3, KeyDown = 4, KeyUp = 5, Repaint = 7, Layout = 8, Used = 12, Ignore = 11,
		mouseDown = 0, mouseUp = 1, mouseDrag = 3, keyDown = 4, keyUp = 5, repaint = 7, used = 12
	}
}
