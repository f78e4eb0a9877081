// Stand-in for the Unity engine, which is not here: only the members that the game's scripts call,
// and the few marked "For the host" that the example uses to run them. Nothing is rendered: each
// draw call is recorded for the host to print.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object {}

	public class GUIStyle
	{
		public string name;
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles;
		public GUIStyle button = new GUIStyle { name = "button" };
	}

	public static class GUI
	{
		public static GUISkin skin = new GUISkin();
		/// <summary>
		/// For the host: the click of this frame, until a button takes it.
		/// </summary>
		public static (float x, float y)? click;
		/// <summary>
		/// For the host: the draw calls of this OnGUI pass; a laid-out one has no rect.
		/// </summary>
		public static List<(string call, Rect? rect)> drawn = new List<(string, Rect?)>();

		public static void DrawTexture (Rect position, Texture image) { drawn.Add(("texture " + image.name, position)); }

		public static void Label (Rect position, string text, GUIStyle style) { drawn.Add(("label " + text, position)); }

		/// <summary>
		/// True when the click lies in the rect; the first button to take it uses it up.
		/// </summary>
		public static bool Button (Rect position, string text, GUIStyle style)
		{
			drawn.Add(("button " + style.name, position));
			if (click == null) return false;
			(float x, float y) = click.Value;
			if (x < position.x || y < position.y || x >= position.x + position.width || y >= position.y + position.height) return false;
			click = null;
			return true;
		}
	}

	public static class GUILayout
	{
		/// <summary>
		/// The stand-in lays nothing out, so this button has no rect and takes no click.
		/// </summary>
		public static bool Button (Texture image)
		{
			GUI.drawn.Add(("button " + GUI.skin.button.name, null));
			return false;
		}

		public static void Label (string text) { GUI.drawn.Add(("label " + text, null)); }
	}

	public static class Screen
	{
		public static int width { get; private set; } = 800;
		public static int height { get; private set; } = 600;

		public static void SetResolution (int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public enum KeyCode { Escape, Return, Space, G, Z }

	public static class Input
	{
		/// <summary>
		/// For the host: the key that is down during this frame, if any.
		/// </summary>
		public static KeyCode? key;

		public static bool anyKey { get { return key != null; } }

		public static bool GetKey (KeyCode code) { return key == code; }

		public static bool GetKeyDown (KeyCode code) { return key == code; }
	}
}
