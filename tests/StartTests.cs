/*
 * Runs the entry point of the assembly named example with scripted console input, captures what it
 * prints, and checks the splash, the menu load, the activity indicator, an analytics line and an
 * ads line after Level1 loads.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
	[Fact]
	public void TheExampleShowsTheSplashAndATapLoadsTheMenu ()
	{
		var output = new StringWriter ();
		TextReader stdin = Console.In;
		TextWriter stdout = Console.Out;
		// Each line is one command: a tap at pixel coordinates, a wait in seconds or a key.
		Console.SetIn (new StringReader ("tap 600 300\nwait 0.1\ntap 1100 680\ntap 358 180\nkey Escape\ntap 620 240\n"));
		Console.SetOut (output);
		try {
			Assembly.Load ("example").EntryPoint.Invoke (null, null);
		} finally {
			Console.SetIn (stdin);
			Console.SetOut (stdout);
		}
		string printed = output.ToString ();
		Assert.Contains ("== start -> scene 0 Splash", printed);
		Assert.Contains ("Texture (x:0, y:0, width:1280, height:720) [splash]", printed);
		Assert.Contains ("== tap 600 300 -> scene 1 Menu", printed);
		Assert.True (Handheld.activityIndicatorShown);
		Assert.Equal (AndroidActivityIndicatorStyle.Large, Handheld.activityIndicatorStyle);
		Assert.Contains ("log: Analytics: LogScreen Main Menu", printed);
		// Only text after Level1's load is searched, so the ads line must come after that load.
		Assert.Contains ("log: In show ads", printed.Substring (printed.IndexOf ("== tap 620 240 -> scene 2 Level1")));
	}
}
