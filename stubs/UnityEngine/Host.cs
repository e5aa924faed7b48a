// Engine stand-in for Unity: the host's side, kept small: a scene table, running frames, input for the
// next frame, and what was drawn and logged.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>Registers the builder that makes scene index under name.</summary>
		public static void AddScene (int index, string name, Action build) { Application.scenes [index] = new KeyValuePair<string, Action> (name, build); }

		/// <summary>A fresh engine: no objects, scenes, prefs, time, input, drawing or log.</summary>
		public static void Reset ()
		{
			Scene.Clear ();
			Physics.touching.Clear ();
			Application.scenes.Clear ();
			Application.pendingLevel = -1;
			Application.quit = false;
			Application.urls.Clear ();
			Application.frameRate = -1;
			Application.loadedLevel = 0;
			Application.loadedLevelName = null;
			Time.Reset ();
			PlayerPrefs.values.Clear ();
			Input.EndFrame ();
			Input.acceleration = Vector3.zero;
			GUI.drawn.Clear ();
			GUI.taps.Clear ();
			GUI.skin = null;
			GUI.color = Color.white;
			Debug.lines.Clear ();
			AudioListener.volume = 1;
			Handheld.activityIndicatorShown = false;
			Handheld.activityIndicatorStyle = AndroidActivityIndicatorStyle.DontShow;
		}

		/// <summary>Loads a scene at once, as the engine does at start.</summary>
		public static void Load (int index)
		{
			Application.LoadLevel (index);
			Application.EndFrame ();
		}

		/// <summary>Runs one frame of the given length in seconds.</summary>
		public static void Frame (float seconds = 1f / 30f) { Scene.Frame (seconds); }

		/// <summary>Runs frames of the given length until that many seconds have passed.</summary>
		public static void Run (float seconds, float step = 1f / 30f)
		{
			for (float t = 0; t < seconds - 1e-4f && !Application.quit; t += step)
				Frame (step);
		}

		/// <summary>A tap in GUI coordinates (top-left origin) for the next frame.</summary>
		public static void Tap (float x, float y) { GUI.taps.Add (new Vector2 (x, y)); Input.tapped = true; }

		/// <summary>A touch for the next frame, at a GUI point (top-left origin).</summary>
		public static void Touch (float x, float y, TouchPhase phase, float dx = 0, float dy = 0)
		{
			Input.touchList.Add (new Touch { fingerId = Input.touchList.Count, position = new Vector2 (x, Screen.height - y), deltaPosition = new Vector2 (dx, dy), phase = phase });
		}

		/// <summary>A key pressed in the next frame.</summary>
		public static void Key (KeyCode key) { Input.down.Add (key); }

		public static bool quit { get { return Application.quit; } }
		public static List<string> OpenedUrls { get { return Application.urls; } }
	}
}
