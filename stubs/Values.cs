// Stand-in for the game engine's value types and services (UnityEngine): vectors, rotations, time,
// saved preferences, input set by the host, scene loads recorded, random numbers, logging, and the
// plain components that only hold what they are told (animator, audio, renderer, text). Nothing is
// drawn, played or animated.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
		public static Vector3 down { get { return new Vector3 (0, -1, 0); } }
		public static Vector3 left { get { return new Vector3 (-1, 0, 0); } }
		public static Vector3 right { get { return new Vector3 (1, 0, 0); } }
		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }
		public static Vector3 back { get { return new Vector3 (0, 0, -1); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3 (-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator * (float d, Vector3 a) { return a * d; }
		public static Vector3 operator / (Vector3 a, float d) { return new Vector3 (a.x / d, a.y / d, a.z / d); }

		public static float Distance (Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float)Math.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public void Normalize ()
		{
			float length = Distance (this, zero);
			this = length > 1e-5f ? this / length : zero;
		}

		public override string ToString ()
		{
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public struct Quaternion
	{
		float x, y, z, w;

		Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		internal static Quaternion AngleAxis (float angle, Vector3 axis)
		{
			axis.Normalize ();
			double half = angle * Math.PI / 360;
			float s = (float)Math.Sin (half);
			return new Quaternion (axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos (half));
		}

		/// <summary>Turns z degrees about z, then x about x, then y about y, as the engine does.</summary>
		public static Quaternion Euler (float x, float y, float z)
		{
			return AngleAxis (y, Vector3.up) * AngleAxis (x, Vector3.right) * AngleAxis (z, Vector3.forward);
		}

		internal static Quaternion Inverse (Quaternion q)
		{
			return new Quaternion (-q.x, -q.y, -q.z, q.w);
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			Quaternion turned = q * new Quaternion (v.x, v.y, v.z, 0) * Inverse (q);
			return new Vector3 (turned.x, turned.y, turned.z);
		}
	}

	public struct Color
	{
		/// <summary>
		/// Gives the default colour with every channel zero, unlike Unity, whose green is opaque
		/// full green.
		/// </summary>
		public static Color green { get { return new Color (); } }
	}

	public static class Mathf
	{
		public static int Clamp (int value, int min, int max) { return Math.Max (min, Math.Min (max, value)); }
		public static float Clamp (float value, float min, float max) { return Math.Max (min, Math.Min (max, value)); }
		public static int CeilToInt (float f) { return (int)Math.Ceiling (f); }
	}

	public static class Random
	{
		static System.Random numbers = new System.Random ();

		/// <summary>An int from min up to, not including, max.</summary>
		public static int Range (int min, int max)
		{
			return max <= min ? min : numbers.Next (min, max);
		}

		public static void InitState (int seed)
		{
			numbers = new System.Random (seed);
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	public static class Application
	{
		public static int loadedLevel { get; set; }
		public static string loadedLevelName { get; set; } = "";

		public static void LoadLevel (string name)
		{
			Debug.Log ("Loading scene " + name);
			Engine.LevelAsked = name;
		}

		public static AsyncOperation LoadLevelAsync (int index)
		{
			Debug.Log ("Loading scene " + index);
			Engine.LevelAsked = index.ToString ();
			return new AsyncOperation (Engine.frameCount);
		}
	}

	/// <summary>A scene load, done at the next frame.</summary>
	public class AsyncOperation
	{
		readonly int frame;

		internal AsyncOperation (int frame)
		{
			this.frame = frame;
		}

		public bool isDone { get { return Engine.frameCount > frame; } }
		public float progress { get { return isDone ? 1f : 0f; } }
	}

	/// <summary>Kept in memory; a missing key reads 0, 0 or "".</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public static int GetInt (string key, int defaultValue = 0) { return values.TryGetValue (key, out object v) && v is int i ? i : defaultValue; }
		public static float GetFloat (string key) { return values.TryGetValue (key, out object v) && v is float f ? f : 0f; }
		public static string GetString (string key) { return values.TryGetValue (key, out object v) && v is string s ? s : ""; }
		public static void SetInt (string key, int value) { values [key] = value; }
		public static void SetFloat (string key, float value) { values [key] = value; }
		public static void SetString (string key, string value) { values [key] = value; }
		public static bool HasKey (string key) { return values.ContainsKey (key); }
		public static void DeleteKey (string key) { values.Remove (key); }
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.Error.WriteLine (message);
		}

		/// <summary>
		/// Draws nothing, unlike Unity, which shows the ray as a line in the Scene view.
		/// </summary>
		public static void DrawRay (Vector3 start, Vector3 dir, Color color)
		{
		}
	}

	public enum TouchPhase
	{
		Began,
		Moved
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector3 deltaPosition;
	}

	/// <summary>What the player's fingers and the device do, set by the host.</summary>
	public static class Input
	{
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float> ();

		public static Touch[] touches { get; set; } = new Touch[0];
		public static Vector3 acceleration { get; set; }
		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch (int index)
		{
			return touches [index];
		}

		public static float GetAxis (string axisName)
		{
			return axes.TryGetValue (axisName, out float value) ? value : 0f;
		}

		public static void SetAxis (string axisName, float value)
		{
			axes [axisName] = value;
		}
	}

	public static class Screen
	{
		public static int sleepTimeout { get; set; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class RangeAttribute : Attribute
	{
		/// <summary>
		/// The limits are dropped, unlike Unity, which keeps them in the attribute's min and max
		/// fields for the inspector slider.
		/// </summary>
		public RangeAttribute (float min, float max)
		{
		}
	}

	public class Animation : Behaviour
	{
	}

	public class AnimationClip : Object
	{
	}

	public class Material : Object
	{
	}

	public class Texture : Object
	{
	}

	public class Renderer : Component
	{
		/// <summary>
		/// A plain field, unlike Unity's material property, which on first read makes and returns a
		/// copy of the shared material for this renderer.
		/// </summary>
		public Material material;
	}

	/// <summary>Keeps the bools it is told; plays nothing.</summary>
	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool> ();

		public void SetBool (string name, bool value)
		{
			bools [name] = value;
		}
	}

	public class AudioSource : Behaviour
	{
		public void Play ()
		{
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}
}
