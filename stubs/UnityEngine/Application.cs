// Stand-in for the Unity engine, which is not here: only the members that the game's scripts call,
// and the few marked "For the host" that the example uses to run them.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum RuntimePlatform { WindowsEditor, Android }

	public static class Application
	{
		/// <summary>
		/// The example plays the Android build.
		/// </summary>
		public static RuntimePlatform platform = RuntimePlatform.Android;
		/// <summary>
		/// Set by the host when it loads a scene.
		/// </summary>
		public static int loadedLevel;
		/// <summary>
		/// For the host: the scene to load after this frame (-1 for none), and whether Quit was called.
		/// </summary>
		public static int levelToLoad = -1;
		public static bool quitting;

		public static void LoadLevel (int index) { levelToLoad = index; }

		/// <summary>
		/// Opens nothing: the address is reported.
		/// </summary>
		public static void OpenURL (string url) { Debug.Log("OpenURL " + url); }

		public static void Quit ()
		{
			quitting = true;
			Debug.Log("Quit");
		}

		/// <summary>
		/// With no renderer, writes an empty placeholder file under that name and reports it.
		/// </summary>
		public static void CaptureScreenshot (string filename, int superSize)
		{
			File.WriteAllBytes(filename, new byte[0]);
			Debug.Log("CaptureScreenshot " + filename);
		}
	}

	/// <summary>
	/// Kept in PlayerPrefs.txt in the working folder, one key=value a line, so that values last from
	/// one run to the next.
	/// </summary>
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, string> mPrefs = File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();

		public static string GetString (string key) { return mPrefs.GetValueOrDefault(key, ""); }

		public static void SetString (string key, string value) { mPrefs[key] = value; }

		public static int GetInt (string key, int defaultValue) { return mPrefs.ContainsKey(key) ? int.Parse(mPrefs[key]) : defaultValue; }

		public static void SetInt (string key, int value) { mPrefs[key] = value.ToString(); }

		public static void Save () { File.WriteAllLines(file, mPrefs.Select(p => p.Key + "=" + p.Value)); }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AudioSource : Component {}
}
