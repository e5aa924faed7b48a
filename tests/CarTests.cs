/*
 * Runs the player scene through PlayerSceneTest.Play and checks the car's get in / get out button,
 * when that button is drawn, the police bust and its delayed game over. It also calls the Child,
 * NotChild, Level2 and Level2Complete methods directly. The expected state is read from the
 * objects' active flags, the EnableControls pref and what the GUI drew.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CarTests : PlayerSceneTest
{
	/// <summary>
	/// The point is (1190.4, 324) on the 1280 by 720 screen, the spot Tap(0.93, 0.45) presses.
	/// </summary>
	static bool CarButton () { return Drawn ("Button").Any (b => b.rect.Contains (new Vector2 (Screen.width * 0.93f, Screen.height * 0.45f))); }

	[Fact]
	public void WithinTenUnitsTheButtonPutsTheManInTheCarAndTakesHimOutWhereItParks ()
	{
		Play ();
		man.transform.position = new Vector3 (0, 0, 9);
		Tap (0.93f, 0.45f);
		Assert.False (man.activeSelf || navigator.activeSelf);
		Assert.True (insideCar.activeSelf && controls.activeSelf && carCamera.activeSelf && buttons.activeSelf && car.audio.enabled);
		Assert.Equal (1, PlayerPrefs.GetInt ("EnableControls"));
		car.transform.position = new Vector3 (100, 0, 0);
		Tap (0.93f, 0.45f);
		Assert.True (man.activeSelf && navigator.activeSelf);
		Assert.False (insideCar.activeSelf || controls.activeSelf || carCamera.activeSelf || buttons.activeSelf || car.audio.enabled);
		Assert.Null (man.transform.parent);
		// The car moved 100 in x, and the man is expected to come out at (100, 0, 9), keeping his
		// z of 9.
		Assert.True (Vector3.Distance (new Vector3 (100, 0, 9), man.transform.position) < 0.01f);
		Assert.Equal (0, PlayerPrefs.GetInt ("EnableControls"));
	}

	[Fact]
	public void TheButtonShowsWithinTenUnitsUntilThePoliceBustAndTheGameEndsFourSecondsLater ()
	{
		Play ();
		// 10.5 and 9.5 sit either side of the ten-unit limit.
		man.transform.position = new Vector3 (0, 0, 10.5f);
		Host.Frame ();
		Assert.False (CarButton ());
		man.transform.position = new Vector3 (0, 0, 9.5f);
		Host.Frame ();
		Assert.True (CarButton ());
		Make ("Police", null, 0, 0, 11.9f).AddComponent<Busted> ();
		Host.Frame ();
		Assert.False (CarButton () || navigator.activeSelf);
		// Game over is expected between 3.9 s and 4.1 s after the bust.
		Host.Run (3.9f);
		Assert.False (GUIManager.gameOver);
		Host.Run (0.2f);
		Assert.True (GUIManager.gameOver);
	}

	[Fact]
	public void ChildAndNotChildCarryWithoutTheButtonAndLevel2CompleteEndsTheMission ()
	{
		Play ();
		entering.Child ();
		Assert.Equal (car.transform, man.transform.parent);
		Assert.False (man.activeSelf);
		entering.NotChild ();
		Assert.True (man.activeSelf && navigator.activeSelf);
		entering.finalPositionMafia = Make ("Surrendered");
		entering.mafiaFinalPostion = Make ("Drop", null, 5, 0, 5);
		entering.Level2 ();
		Assert.False (movement.enabled);
		Assert.Equal (new Vector3 (5, 0, 5), entering.finalPositionMafia.transform.position);
		entering.Level2Complete ();
		Host.Frame ();
		Assert.True (GUIManager.missionComplete && carCamera.activeSelf);
		Assert.False (entering.finalPositionMafia.activeSelf);
		Assert.Equal ("idle", man.animation.playing);
		// Mission complete is expected to stop the clock by setting the time scale to 0.
		Assert.Equal (0f, Time.timeScale);
	}
}
