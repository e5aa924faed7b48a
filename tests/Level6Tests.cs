/*
 * Plays the chase of level 6. Chase builds a spline car waiting at z 150 with two spinning tyres,
 * a radius-5 trigger at z 100 that starts a cutscene, and a ChaseComplete marker at z 400. It then
 * drives into the trigger and waits out the cutscene of about 5 s. Follow keeps the car a fixed
 * gap behind the chase car, and that gap decides the label and whether the game ends.
 */
using UnityEngine;
using Xunit;

public class Level6Tests : LateMissionScene
{
	GameObject chase, tyre;

	// The politician's car waits at z 150 and drives to z 400 in 10 s; the chase starts at z 100.
	void Chase ()
	{
		Level (6, "Level16", 60, () => {
			chase = Spline ("ChaseCar", 10, 150, 400);
			// Both tyres are children of the chase car; the field keeps the second one, whose
			// rotation the follow test checks.
			for (int i = 0; i < 2; i++) {
				tyre = Make ("Tyre", null, 0, 0, 150);
				tyre.transform.parent = chase.transform;
				tyre.AddComponent<RotatingTyres> ();
			}
			Make ("End", null, 0, 0, 400).AddComponent<ChaseComplete> ();
			GameObject start = Make ("ChaseStart", null, 0, 0, 100);
			var trigger = start.AddComponent<Collider> ();
			trigger.radius = 5;
			trigger.isTrigger = true;
			var cutscene = start.AddComponent<ChaseTheCar> ();
			cutscene.InsCamera = Make ("CutsceneCamera");
			cutscene.buttons = buttons;
			var labels = car.AddComponent<LabelsScipt6> ();
			labels.magicEffect = start;
			labels.mafia = man;
			labels.navigator = navigator;
		});
		Assert.Contains ("Get In to the Car", Labels ());
		TapCar ();
		Assert.Contains ("Reach the car before Politician Leaves!", Labels ());
		Drive (100);
		// Reaching the trigger turns the controls off and hides the car camera until the cutscene
		// ends, between 5 and 5.1 s later.
		Assert.Equal (0, PlayerPrefs.GetInt ("EnableControls"));
		Assert.False (carCamera.activeSelf);
		Host.Run (5.1f);
		Assert.True (carCamera.activeSelf);
	}

	[Fact]
	public void FollowingThePoliticianToHisBuildingCompletesTheMission ()
	{
		Chase ();
		Follow (chase, 50, 9);
		Assert.Contains ("Follow the Car but Don't Get too Close", Labels ());
		Assert.NotEqual (Quaternion.identity, tyre.transform.localRotation);
		// The spline takes 10 s from z 150 to z 400, so 9 s plus 1.2 s carries the chase car past
		// the end marker.
		Follow (chase, 50, 1.2f);
		Assert.Contains ("Chase Complete! You've Spotted\nthe Politician's Building ", Labels ());
		Assert.False (GUIManager.missionComplete);
		Host.Run (3);
		Assert.True (GUIManager.missionComplete);
	}

	[Theory]
	[InlineData (10, "Politician Knows Ur Chasing Him", true)]
	[InlineData (25, "U are Getting Close BackOff", false)]
	[InlineData (95, "You are Losing him", false)]
	[InlineData (120, "You've Lost him", true)]
	public void TooCloseOrTooFarBehindThePoliticianEndsTheGame (float gap, string label, bool over)
	{
		Chase ();
		Follow (chase, gap, 0.5f);
		Assert.Contains (label, Labels ());
		Follow (chase, gap, 3);
		Assert.Equal (over, GUIManager.gameOver);
	}
}
