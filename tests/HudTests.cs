/*
 * Tests GUIManager's on-screen dialogs, driven through Tap, which takes fractions of the screen,
 * and through the Escape key. Each test checks Time.timeScale, which controllers are enabled, the
 * PlayerPrefs flags each dialog sets, the scene that loads and the strings recorded in Hits. Pause
 * opens only at time scale 1 with no game over, and each pause adds one "InPuase" debug line.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class HudTests : PlayerSceneTest
{
	[Fact]
	public void PausesResumesAndAfterMissionCompleteNextCountsTheLevelAndLoadsTheNext ()
	{
		Play ();
		Assert.Contains ("LogScreen Level 1", Hits);
		// A tap in the top-left corner pauses: it zeroes the time scale and disables both
		// controllers. The tap at (0.5, 0.3) resumes.
		Tap (0.05f, 0.05f);
		Assert.Equal (0f, Time.timeScale);
		Assert.False (entering.enabled || movement.enabled);
		Assert.Equal (1, PlayerPrefs.GetInt ("Pause"));
		Tap (0.5f, 0.3f);
		Assert.Equal (1f, Time.timeScale);
		Assert.True (entering.enabled && movement.enabled);
		// Setting missionComplete shows the Level Cleared dialog on the next frame, which also
		// mutes the listener and hides the timer. Its button at (0.5, 0.3) then loads scene 3 and
		// logs Level 2.
		GUIManager.missionComplete = true;
		Host.Frame ();
		Assert.Equal (1, PlayerPrefs.GetInt ("LevelClear"));
		Assert.Equal (0f, AudioListener.volume);
		Assert.False (timer.activeSelf);
		Tap (0.5f, 0.3f);
		Assert.Equal (1, PlayerPrefs.GetInt ("LevelIsDone"));
		Assert.Equal (3, Application.loadedLevel);
		Assert.Equal ("LogScreen Level 2", Hits.Last ());
	}

	[Fact]
	public void PausesOnlyAtTimeScaleOneWithNoDialogAndRaisesPauseOnEachPause ()
	{
		Play ();
		Time.timeScale = 0.5f;
		Host.Key (KeyCode.Escape);
		Host.Frame ();
		Assert.False (GUIManager.pause);
		Time.timeScale = 1;
		GUIManager.gameOver = true;
		Host.Key (KeyCode.Escape);
		Host.Frame ();
		Assert.False (GUIManager.pause);
		GUIManager.gameOver = false;
		Time.timeScale = 1;
		// Two rounds run: Escape pauses, a second Escape leaves the reset Pause flag at 0, and the
		// tap resumes. The loop therefore leaves exactly two pause lines.
		for (int i = 0; i < 2; i++) {
			Host.Key (KeyCode.Escape);
			Host.Frame ();
			Assert.True (GUIManager.pause);
			Assert.Equal (1, PlayerPrefs.GetInt ("Pause"));
			PlayerPrefs.SetInt ("Pause", 0);
			Host.Key (KeyCode.Escape);
			Host.Frame ();
			Assert.Equal (0, PlayerPrefs.GetInt ("Pause"));
			Tap (0.5f, 0.3f);
		}
		Assert.Equal (2, Debug.lines.Count (l => l == "InPuase"));
	}

	[Theory]
	[InlineData ("pause", 0.55f, 2, "Game Paused, Restart", "Pause")]
	[InlineData ("pause", 0.8f, 1, "Game Paused, Menu", "Pause")]
	[InlineData ("gameOver", 0.3f, 2, "Game Over, Restart", "GameOver")]
	[InlineData ("gameOver", 0.6f, 1, "Game Over, Menu", "GameOver")]
	[InlineData ("missionComplete", 0.6f, 1, "Level Cleared, Menu", "LevelClear")]
	public void DialogButtonsRestartTheSceneOrLoadTheMenu (string dialog, float y, int scene, string hit, string flag)
	{
		Play ();
		// Pause opens through the key; gameOver and missionComplete are public static fields, so
		// they are set by reflection instead.
		if (dialog == "pause")
			Host.Key (KeyCode.Escape);
		else
			typeof (GUIManager).GetField (dialog).SetValue (null, true);
		Host.Frame ();
		Assert.Equal (1, PlayerPrefs.GetInt (flag));
		EnteringCollider old = entering;
		Tap (0.5f, y);
		// The old EnteringCollider is destroyed because each button loads a scene, either the
		// restart of scene 2 or the menu at scene 1.
		Assert.True (old == null);
		Assert.Equal (scene, Application.loadedLevel);
		Assert.Equal ("LogEvent Crime Game, " + hit + ", 1", Hits.Last (h => h.StartsWith ("LogEvent")));
	}

	[Fact]
	public void LogsTheLevelScreenForScenesTwoToElevenOnly ()
	{
		// Scene 12 is added so Play (12) can run. Scenes 2 to 11 log levels 1 to 10, and scene 12
		// adds nothing.
		Host.AddScene (12, "Level12", Build);
		for (int i = 2; i < 13; i++)
			Play (i);
		Assert.Equal (Enumerable.Range (1, 10).Select (n => "LogScreen Level " + n), Hits);
	}
}
