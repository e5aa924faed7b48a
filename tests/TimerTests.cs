/*
 * Runs a TimerClass in scene 14 under a name the test chooses, and checks its countdown, its
 * label, pausing and game over, and that the named exempt scenes never end the game.
 */
using UnityEngine;
using Xunit;

public class TimerTests : GameTest
{
	TimerClass Timer (string scene, float seconds)
	{
		Host.AddScene (14, scene, () => { });
		Host.Load (14);
		var timer = Make ("TimerClass").AddComponent<TimerClass> ();
		timer.timer = seconds;
		return timer;
	}

	[Fact]
	public void CountsDownInScaledTimeDrawsMinutesAndSecondsAndEndsTheGame ()
	{
		TimerClass timer = Timer ("Level3", 125.5f);
		Host.Frame (0.5f);
		// 125.5 seconds less a 0.5 second frame leaves 125 seconds, drawn as 2 minutes and 05
		// seconds.
		Assert.Contains (" 2:", Labels ());
		Assert.Contains ("05", Labels ());
		Time.timeScale = 0;
		// With timeScale 0 the countdown stays at 125 however long real time runs.
		Host.Run (10);
		Assert.Equal (125f, timer.timer, 3);
		Time.timeScale = 1;
		GUIManager.pause = true;
		Host.Frame ();
		// While paused, no label is drawn.
		Assert.Empty (Labels ());
		GUIManager.pause = false;
		// Running just past the remaining 125 seconds must end the game and stop the label.
		Host.Run (125.1f, 0.5f);
		Assert.True (GUIManager.gameOver);
		Assert.Empty (Labels ());
	}

	[Theory]
	[InlineData ("Level14")]
	[InlineData ("Level17")]
	[InlineData ("Level21")]
	public void NeverEndsTheGameInTheExemptScenes (string scene)
	{
		Timer (scene, 1f);
		Host.Run (2);
		Assert.False (GUIManager.gameOver);
		Assert.True (Logged ("Once"));
	}
}
