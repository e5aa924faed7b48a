/*
 * Drives the menu scene from taps and a key, then checks the analytics hits and log lines, the
 * opened URL, the scene loads and the sound state. The constructor registers scene 1 with a
 * MenuManager and plays it, so each test starts on the main menu with Hits already holding the
 * session and screen hits. Tap takes points as fractions of the screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : PlayerSceneTest
{
	public MenuTests ()
	{
		Host.AddScene (1, "Menu", () => {
			var menu = Make ("Menu").AddComponent<MenuManager> ();
			menu.menuSkin = Skin ();
			menu.moreAppLink = "market://apps";
			menu.levelsTex = Tex ("levels");
			// Fields level2Locked to level10Locked are set through reflection by name, each with a
			// texture named "locked n", so the slot test can tell which level a locked slot
			// belongs to.
			for (int n = 2; n <= 10; n++)
				typeof (MenuManager).GetField ("level" + n + "Locked").SetValue (menu, Tex ("locked " + n));
		});
		Play (1);
	}

	static bool OnLevels () { return Shown ("levels"); }

	[Fact]
	public void LogsTheMenuOpensMoreAppsAndLoadsLevelOneFromTheLevelsScreen ()
	{
		Assert.Equal (new [] { "StartSession", "LogScreen Main Menu" }, Hits);
		Tap (0.1f, 0.05f);
		Assert.Equal ("market://apps", Host.OpenedUrls.Single ());
		Assert.Equal ("LogEvent Crime Game, Menu Main, More apps, 1", Hits.Last ());
		Tap (0.9f, 0.9f);
		Assert.True (OnLevels ());
		Tap (0.1f, 0.05f);
		Assert.False (OnLevels ());
		Tap (0.9f, 0.9f);
		Tap (0.28f, 0.25f);
		Assert.Equal (2, Application.loadedLevel);
		Assert.True (Handheld.activityIndicatorShown);
	}

	[Fact]
	public void LevelNOpensAtLevelIsDoneNMinusOneLevelTwoAlwaysAndLoadsSceneNPlusOne ()
	{
		for (int done = 0; done < 10; done++) {
			PlayerPrefs.SetInt ("LevelIsDone", done);
			Play (1);
			Tap (0.9f, 0.9f);
			// The first two drawn items are skipped, and the next ten are taken as the level slots
			// in order.
			List<GUI.Drawn> slots = GUI.drawn.Skip (2).Take (10).ToList ();
			// For example, done 0 opens slots 1 and 2, and done 5 opens 1 to 6; tapping slot 6
			// must then load scene 7.
			int open = Math.Max (done + 1, 2);
			for (int n = 1; n <= 10; n++)
				Assert.Equal (n <= open ? "Button" : "locked " + n, slots [n - 1].texture == null ? slots [n - 1].kind : slots [n - 1].texture.name);
			Host.Tap (slots [open - 1].rect.center.x, slots [open - 1].rect.center.y);
			Host.Frame ();
			Assert.Equal (open + 1, Application.loadedLevel);
		}
	}

	[Fact]
	public void SoundButtonTurnsThePrefAndTheVolumeOffAndOnAgain ()
	{
		Tap (0.1f, 0.93f);
		Assert.Equal (0, PlayerPrefs.GetInt ("Sound"));
		Assert.Equal (0f, AudioListener.volume);
		Tap (0.1f, 0.93f);
		Assert.Equal (1, PlayerPrefs.GetInt ("Sound"));
		Assert.Equal (1f, AudioListener.volume);
	}

	[Fact]
	public void EscapeLogsExitThenQuitsEvenFromTheLevelsScreen ()
	{
		Tap (0.9f, 0.9f);
		Host.Key (KeyCode.Escape);
		Host.Frame ();
		Assert.True (Host.quit);
		// The exit event is the second-to-last log line, because one more line is logged after it.
		Assert.Equal ("Analytics: LogEvent Crime Game, Main Menu, Exit, 1", Debug.lines [Debug.lines.Count - 2]);
	}
}
