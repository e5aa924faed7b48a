// Engine stand-in for Unity: Time, Input, Screen, PlayerPrefs, Application, Handheld, Debug, Resources
// and AudioListener, holding the state the scripts read and the host sets.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime { get; private set; }
		/// <summary>
		/// In this stub smoothDeltaTime is plain deltaTime, with none of the smoothing Unity
		/// applies. fixedDeltaTime is fixed at 0.02 with no setter, where Unity lets scripts change
		/// it.
		/// </summary>
		public static float smoothDeltaTime { get { return deltaTime; } }
		public static float fixedDeltaTime { get { return 0.02f; } }
		public static float time { get; private set; }
		public static float timeSinceLevelLoad { get; private set; }
		public static int frameCount { get; private set; }
		internal static void Advance (float seconds)
		{
			deltaTime = seconds * timeScale;
			time += deltaTime;
			timeSinceLevelLoad += deltaTime;
			frameCount++;
		}
		internal static void LevelLoaded () { timeSinceLevelLoad = 0; }
		internal static void Reset () { timeScale = 1; deltaTime = time = timeSinceLevelLoad = 0; frameCount = 0; }
	}

	public enum KeyCode { None = 0, Escape = 27, Space = 32, LeftArrow = 276, RightArrow = 275, UpArrow = 273, DownArrow = 274 }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode> ();
		internal static readonly List<Touch> touchList = new List<Touch> ();
		internal static bool tapped;
		public static Vector3 acceleration;
		public static bool GetKey (KeyCode key) { return down.Contains (key); }
		/// <summary>
		/// Here GetKeyDown answers exactly as GetKey: true for any key in the set until the frame
		/// ends. In Unity it holds only in the frame the key went down, while GetKey holds as long
		/// as the key stays pressed.
		/// </summary>
		public static bool GetKeyDown (KeyCode key) { return down.Contains (key); }
		public static bool anyKey { get { return down.Count > 0 || touchList.Count > 0 || tapped; } }
		public static Touch[] touches { get { return touchList.ToArray (); } }
		internal static void EndFrame () { down.Clear (); touchList.Clear (); tapped = false; }
	}

	public static class Screen
	{
		/// <summary>
		/// Writable fields fixed at 1280 by 720 in this stub, unlike Unity's read-only properties
		/// that report the real display.
		/// </summary>
		public static int width = 1280, height = 720;
	}

	/// <summary>Kept in memory.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object> ();
		public static void SetInt (string key, int value) { values [key] = value; }
		public static void SetFloat (string key, float value) { values [key] = value; }
		public static void SetString (string key, string value) { values [key] = value; }
		public static int GetInt (string key) { return GetInt (key, 0); }
		public static int GetInt (string key, int defaultValue) { object v; return values.TryGetValue (key, out v) && v is int i ? i : defaultValue; }
		public static float GetFloat (string key) { object v; return values.TryGetValue (key, out v) && v is float f ? f : 0f; }
		public static string GetString (string key) { object v; return values.TryGetValue (key, out v) && v is string s ? s : string.Empty; }
		public static bool HasKey (string key) { return values.ContainsKey (key); }
	}

	public static class Application
	{
		internal static readonly Dictionary<int, KeyValuePair<string, Action>> scenes = new Dictionary<int, KeyValuePair<string, Action>> ();
		internal static int pendingLevel = -1;
		internal static bool quit;
		internal static readonly List<string> urls = new List<string> ();
		internal static int frameRate = -1;
		public static int targetFrameRate { get { return frameRate; } set { frameRate = value; Debug.Log ("Target frame rate " + value); } }
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }
		/// <summary>At the end of the frame every scene object goes and the host's builder makes scene i.</summary>
		public static void LoadLevel (int index) { pendingLevel = index; }
		public static void Quit () { quit = true; Debug.Log ("Application.Quit"); }
		public static void OpenURL (string url) { urls.Add (url); Debug.Log ("OpenURL " + url); }
		internal static void EndFrame ()
		{
			int index = pendingLevel;
			pendingLevel = -1;
			if (index < 0)
				return;
			KeyValuePair<string, Action> scene;
			if (!scenes.TryGetValue (index, out scene)) {
				Debug.Log ("Scene " + index + " is not built here; the game stays where it is.");
				return;
			}
			Scene.Clear ();
			loadedLevel = index;
			loadedLevelName = scene.Key;
			Time.LevelLoaded ();
			scene.Value ();
		}
	}

	public enum AndroidActivityIndicatorStyle { DontShow = -1, Large = 0, InversedLarge = 1, Small = 2, InversedSmall = 3 }

	public static class Handheld
	{
		public static AndroidActivityIndicatorStyle activityIndicatorStyle { get; internal set; } = AndroidActivityIndicatorStyle.DontShow;
		public static bool activityIndicatorShown { get; internal set; }
		public static void SetActivityIndicatorStyle (AndroidActivityIndicatorStyle style) { activityIndicatorStyle = style; Debug.Log ("Activity indicator style " + style); }
		public static void StartActivityIndicator () { activityIndicatorShown = true; Debug.Log ("Activity indicator started"); }
	}

	public static class Debug
	{
		/// <summary>Every line logged, for the host to print and tests to read.</summary>
		public static readonly List<string> lines = new List<string> ();
		public static void Log (object message) { lines.Add (message == null ? "Null" : message.ToString ()); }
		public static void LogError (object message) { Log ("Error: " + message); }
		public static void LogException (Exception e) { Log ("Exception: " + e); }
	}

	public static class Resources
	{
		/// <summary>A texture for a file of that name in the game's Resources folder, else null.</summary>
		public static Object Load (string path)
		{
			string dir = Path.Combine (AppContext.BaseDirectory, "Resources");
			string[] files = Directory.Exists (dir) ? Directory.GetFiles (dir, path + ".*") : new string [0];
			return files.Length == 0 ? null : new Texture2D { name = path };
		}
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}
}
