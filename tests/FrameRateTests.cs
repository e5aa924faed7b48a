using UnityEngine;
using Xunit;

public class FrameRateTests : GameTest
{
	[Fact]
	public void AsksForSixtyAndShowsTheFramesOfTheLastSecond ()
	{
		var g = Make ("FPS");
		g.AddComponent<SetFPS> ();
		g.AddComponent<ViewFPS> ();
		Host.Run (1, 0.03f);
		Assert.Equal (60, Application.targetFrameRate);
		Assert.Equal ("FPS = 0", GUI.drawn [0].text);
		// Frames of 0.03 s: 33 fall within each second after the one that closes the last, which the count adds.
		Host.Run (1.1f, 0.03f);
		Assert.Equal ("FPS = 34", GUI.drawn [0].text);
	}
}
