/*
 * Plays level 7 through LateMissionScene.Level. Plant builds the building at z 100 as both target
 * and planting point, a parking spot at z -200 and a PushingtheButton blast button, then drives
 * the car in and walks the man up until he disappears into the planting scene. The tests check
 * that the button is drawn only with the man in the car and far enough away, that pressing it
 * lights the fire and takes over the camera for about 4 s, and that the countdown running out ends
 * the game.
 */
using UnityEngine;
using Xunit;

public class Level7Tests : LateMissionScene
{
	GameObject fire;
	AudioSource blastAudio;

	// The building at z 100, the parking point at z -200.
	void Plant (float seconds = 60)
	{
		// Level 7 loads scene 8 under the name Level17.
		Level (7, "Level17", seconds, () => {
			GameObject building = Make ("Building", null, 0, 0, 100);
			var labels = car.AddComponent<LabelsScript7> ();
			labels.magicEffect = labels.bombPlantingPoint = building;
			labels.mafia = man;
			labels.navigator = navigator;
			labels.magic3 = Make ("Parking", null, 0, 0, -200);
			labels.playerNavigator = Make ("ManNavigator");
			labels.playerAnimate = Make ("Planting");
			labels.CameraRotate = Make ("Orbit");
			GameObject b = Make ("BlastButton");
			blastAudio = b.AddComponent<AudioSource> ();
			var button = b.AddComponent<PushingtheButton> ();
			button.Blast = Skin ();
			button.camera = Make ("BlastCamera");
			button.cameraPoint = building;
			button.fireEffect = fire = Make ("Fire");
			button.buttons = buttons;
		});
		Assert.Contains ("Reach the building and Bomb it!!", Labels ());
		TapCar ();
		Drive (80);
		Assert.Contains ("Get Out of the Car and Bomb the Building", Labels ());
		TapCar ();
		Put (man, 0, 99);
		Assert.False (man.activeSelf);
	}

	[Fact]
	public void BlowingTheBuildingFromAfarAndWalkingToTheTargetCompletesTheMission ()
	{
		Plant ();
		Host.Run (3.1f);
		// After the 3.1 s plant, the man is put beside the car, which is still at z 80, so TapCar
		// puts him back in.
		Put (man, 1, 80);
		TapCar ();
		Assert.Contains ("Get Out From Blast Radius and\npush the button", Labels ());
		Assert.False (BlastButton ());
		// At z 30 the car is 70 from the building and the button appears; at z 80, only 20 away,
		// it stayed hidden.
		Drive (30);
		Assert.Contains ("Push the Bomb button Now", Labels ());
		Blast ();
		Assert.True (fire.activeSelf);
		Assert.Single (blastAudio.played);
		Assert.False (carCamera.activeSelf);
		Host.Run (4.1f);
		Assert.True (carCamera.activeSelf);
		Assert.False (BlastButton ());
		Drive (-200);
		Assert.Contains ("Get Out of the Car", Labels ());
		TapCar ();
		Assert.Contains ("Move to the Target Area", Labels ());
		Put (man, 0, -100);
		Assert.True (GUIManager.missionComplete);
	}

	[Fact]
	public void OnFootTheBlastButtonStaysHiddenEvenFarAway ()
	{
		Plant ();
		Host.Run (3.1f);
		// On foot at z 30 the label still asks for the button, but BlastButton finds no button
		// drawn at 5% of the screen width.
		Assert.Contains ("Get to the Car and Move Out", Labels ());
		Put (man, 0, 30);
		Assert.Contains ("Push the Button Now", Labels ());
		Assert.False (BlastButton ());
	}

	[Fact]
	public void TimeRunningOutAfterThePlantDiffusesTheBombAndEndsTheGame ()
	{
		Plant (5);
		// A 5 s countdown shows the diffused label first, and the game over comes about 3 s later.
		Host.Run (5.1f);
		Assert.Contains ("Guards Spotted the Bomb!\nIts been Diffused", Labels ());
		Assert.False (GUIManager.gameOver);
		Host.Run (3);
		Assert.True (GUIManager.gameOver);
	}
}
