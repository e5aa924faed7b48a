// Engine stand-in for Unity: immediate-mode GUI that records each call of the frame and answers taps.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Font : Object { }

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public string name = string.Empty;
		public int fontSize;
		public Font font;
		public GUIStyleState normal = new GUIStyleState ();
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles = new GUIStyle [0];
	}

	public static class GUI
	{
		/// <summary>One recorded call: kind, rect, text, texture.</summary>
		public class Drawn
		{
			public string kind, text;
			public Rect rect;
			public Texture texture;
			public override string ToString () { return kind + " " + rect + (text != null ? " \"" + text + "\"" : "") + (texture != null ? " [" + texture.name + "]" : ""); }
		}

		public static readonly List<Drawn> drawn = new List<Drawn> ();
		internal static readonly List<Vector2> taps = new List<Vector2> ();
		static List<Vector2> frameTaps = new List<Vector2> ();
		public static GUISkin skin;
		public static Color color = Color.white;

		internal static void Begin () { drawn.Clear (); frameTaps = new List<Vector2> (taps); taps.Clear (); }
		internal static void End () { frameTaps.Clear (); }

		static void Record (string kind, Rect rect, string text, Texture texture)
		{
			drawn.Add (new Drawn { kind = kind, rect = rect, text = text, texture = texture });
		}

		/// <summary>True when a tap of this frame falls in the rect; the tap is then used up.</summary>
		public static bool Button (Rect rect, string text, GUIStyle style)
		{
			// The style argument is ignored in this stub, while Unity draws the button with it.
			Record ("Button", rect, text, null);
			int hit = frameTaps.FindIndex (p => rect.Contains (p));
			if (hit < 0)
				return false;
			frameTaps.RemoveAt (hit);
			return true;
		}
		public static bool Button (Rect rect, string text) { return Button (rect, text, null); }
		/// <summary>
		/// The style is ignored here too, unlike Unity, which lays out and colours the label text
		/// with it.
		/// </summary>
		public static void Label (Rect rect, string text, GUIStyle style) { Record ("Label", rect, text, null); }
		public static void Label (Rect rect, string text) { Record ("Label", rect, text, null); }
		public static void Box (Rect rect, string text) { Record ("Box", rect, text, null); }
		public static void DrawTexture (Rect rect, Texture image) { Record ("Texture", rect, null, image); }
	}
}
