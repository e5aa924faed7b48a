using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Base of the tests: a fresh engine and the game's static fields as they start, then helpers that
/// build scene objects as the editor would and tap what the scripts draw.
/// </summary>
public abstract class GameTest
{
	static readonly List<KeyValuePair<FieldInfo, object>> statics = typeof (GUIManager).Assembly.GetTypes ()
		.Where (t => !t.IsGenericTypeDefinition)
		.SelectMany (t => t.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
		.Where (f => !f.IsLiteral && !f.IsInitOnly)
		.Select (f => new KeyValuePair<FieldInfo, object> (f, f.GetValue (null))).ToList ();

	protected GameTest ()
	{
		Host.Reset ();
		foreach (KeyValuePair<FieldInfo, object> s in statics)
			s.Key.SetValue (null, s.Value);
		GoogleAnalyticsV3.instance.hits.Clear ();
	}

	/// <summary>An object with a name, tag and position, and the given components added.</summary>
	protected static GameObject Make (string name, string tag = null, float x = 0, float y = 0, float z = 0)
	{
		var g = new GameObject (name);
		if (tag != null)
			g.tag = tag;
		g.transform.position = new Vector3 (x, y, z);
		return g;
	}

	/// <summary>A skin with enough custom styles for any script.</summary>
	protected static GUISkin Skin ()
	{
		var skin = new GUISkin ();
		skin.customStyles = Enumerable.Range (0, 40).Select (i => new GUIStyle ()).ToArray ();
		return skin;
	}

	protected static Texture Tex (string name) { return new Texture { name = name }; }

	/// <summary>What the last frame drew of a kind ("Button", "Label", "Texture", "Box").</summary>
	protected static List<GUI.Drawn> Drawn (string kind) { return GUI.drawn.Where (d => d.kind == kind).ToList (); }
	protected static List<string> Labels () { return Drawn ("Label").Select (d => d.text).ToList (); }

	/// <summary>Taps the middle of the index-th button the last frame drew, then runs a frame.</summary>
	protected static void TapButton (int index)
	{
		Rect r = Drawn ("Button") [index].rect;
		Host.Tap (r.x + r.width / 2, r.y + r.height / 2);
		Host.Frame ();
	}

	protected static bool Logged (string line) { return Debug.lines.Any (l => l.Contains (line)); }

	/// <summary>Whether the last frame drew the texture of that name.</summary>
	protected static bool Shown (string texture) { return Drawn ("Texture").Any (d => d.texture != null && d.texture.name == texture); }

	/// <summary>Taps the car's get in / get out button, drawn within 10 units of the man.</summary>
	protected static void TapCar () { Host.Tap (1190, 342); Host.Frame (); }

	/// <summary>Moves an object, as walking or driving would, and runs a frame.</summary>
	protected static void Put (GameObject g, float x, float z) { g.transform.position = new Vector3 (x, 0, z); Host.Frame (); }
}
