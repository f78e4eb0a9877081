// Stand-in for the Unity engine, which is not here: only the members that the game's scripts call,
// and the few marked "For the host" that the example uses to run them.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public static Vector3 zero { get { return new Vector3(); } }
		public static Vector3 one { get { return new Vector3 { x = 1, y = 1, z = 1 }; } }
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public static Quaternion identity { get { return new Quaternion { w = 1 }; } }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class Random
	{
		/// <summary>
		/// A whole number from min up to max, max left out.
		/// </summary>
		public static int Range (int min, int max) { return System.Random.Shared.Next(min, max); }
	}

	public static class Time
	{
		/// <summary>
		/// Set by the host before each frame.
		/// </summary>
		public static float deltaTime;
	}

	public static class Debug
	{
		/// <summary>
		/// For the host: what the engine reported since the host last read it.
		/// </summary>
		public static List<string> lines = new List<string>();

		public static void Log (object message) { lines.Add(message.ToString()); }

		public static void LogWarning (object message) { lines.Add("Warning: " + message); }
	}
}
