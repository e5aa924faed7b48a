/*
 * Plays level 10 through LateMissionScene.Level with a 5 s countdown. Nearing the target at z 100
 * changes the label and switches MovePolice on. Running the daughter over spawns the ragdoll and
 * plays one sound on the car camera. After the countdown the label reads mission complete, and
 * driving to the drop at z -100 is what sets missionComplete.
 */
using UnityEngine;
using Xunit;

public class Level10Tests : LateMissionScene
{
	[Fact]
	public void RunningDownTheDaughterAndOutlastingTheCopsCompletesTheMission ()
	{
		GameObject police = null;
		Level (10, "Level21", 5, () => {
			GameObject girl = Make ("Daughter", null, 0, 0, 100);
			var die = girl.AddComponent<DieAnimation> ();
			die.mainCamera = carCamera;
			die.sportyRagd = Make ("Ragdoll");
			carCamera.AddComponent<AudioSource> ();
			carCamera.AddComponent<AudioSoundEffects> ();
			// The police car waits at x 500 with MovePolice off; the test expects the labels
			// script to switch it on.
			police = Make ("Police", "PoliceCar", 500);
			police.AddComponent<Busted> ();
			police.AddComponent<MovePolice> ().enabled = false;
			police.AddComponent<MeasuringDistance> ();
			var labels = car.AddComponent<LabelsScript10> ();
			labels.magicEffect = Make ("Target", null, 0, 0, 100);
			labels.mafia = man;
			labels.navigator = navigator;
			labels.timerClass = timer.gameObject;
		});
		Assert.Contains ("Get into the Car and\nKill the Gangster's Daughter", Labels ());
		TapCar ();
		Assert.Contains ("Reach the Target", Labels ());
		// z 90 is 10 short of the target, close enough to change the label; z 98 reaches the
		// daughter standing at z 100.
		Drive (90);
		Assert.Contains ("Kill her with the Car", Labels ());
		Host.Frame ();
		Assert.Contains ("Cops are after You\nLose them!", Labels ());
		Assert.True (police.GetComponent<MovePolice> ().enabled);
		Drive (98);
		Assert.NotNull (GameObject.Find ("Ragdoll(Clone)"));
		Assert.Single (carCamera.audio.played);
		Host.Run (5);
		Assert.Contains ("Mission Complete!!\nMove Back to Your Place", Labels ());
		Assert.False (GUIManager.gameOver);
		Drive (-100);
		Assert.True (GUIManager.missionComplete);
	}
}
