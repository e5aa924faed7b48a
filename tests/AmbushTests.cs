/*
 * Builds mission level 4 ("Level3") through MissionScene.Level, with a stop trigger that runs the
 * ambush, a gangster car prefab that drives in and leaves, and a drop point for the kidnapped man.
 * The test gets in the car, drives into the stop, waits through the ambush, then drives on and
 * checks that delivery completes the mission. The ambush is expected to run once only, which is
 * shown by "here" being logged a single time.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class AmbushTests : MissionScene
{
	[Fact]
	public void WaitingAtTheStopRunsTheAmbushOnceThenTheDeliveryCompletesTheMission ()
	{
		GameObject handsUp = null, ambushCamera = null;
		LabelsScript3 labels = null;
		Level (4, "Level3", () => {
			GameObject kidnapped = Make ("Kidnapped", "Kidnap");
			Make ("Surrender", "Surrender");
			Make ("Drop", "MagicEffectDest", 100);
			labels = Make ("Labels").AddComponent<LabelsScript3> ();
			labels.magicEffect = Make ("Effect", null, 0, 0, 100);
			// A trigger of radius 3 around (3, 0, 100); the collider added to front is what enters
			// it.
			GameObject stop = Make ("Stop", null, 3, 0, 100);
			var area = stop.AddComponent<Collider> ();
			area.isTrigger = true;
			area.radius = 3;
			front.AddComponent<Collider> ();
			var s = stop.AddComponent<StayHere> ();
			s.loading = Tex ("loading");
			handsUp = s.handsUp = Make ("HandsUp");
			s.enemyPoint = Make ("EnemyPoint", null, 0, 0, 97);
			s.handUpPoint = Make ("HandUpPoint", null, 6, 0, 97);
			ambushCamera = s.camera = Make ("AmbushCamera");
			s.mafia = kidnapped;
			s.instantiatingPoint = Make ("GangSpawn", null, 30, 0, 100);
			s.insideCar = GameObject.FindWithTag ("InSideCar");
			s.pointlight = Make ("PointLight");
			s.pointlight.AddComponent<Light> ();
			s.mainCamera = carCamera;
			s.buttons = buttons;
			// Instantiated copies carry the "(Clone)" suffix, which is how the later Find calls
			// tell the spawned gang car from the prefab.
			GameObject gang = s.gangsterCar = Prefab ("GangsterCar");
			var drive = gang.AddComponent<GangsterMovement> ();
			drive.gangster = Child (gang, "Gangster", null, 0, 0);
			drive.points = new [] { Make ("P0", null, 20, 0, 100), Make ("P1", null, 10, 0, 100) };
		});
		TapCar ();
		Assert.Contains ("Move to the target!\nBeware Of the Cops", Labels ());
		Put (car, 3, 95);
		Assert.Contains ("Wait here for the Gangsters to Come", Labels ());
		Host.Run (1.5f); // the bar passes 0.35 after about a second
		Assert.Contains (Drawn ("Texture"), d => d.texture.name == "loading");
		Assert.True (handsUp.activeSelf && ambushCamera.activeSelf && man.activeSelf);
		// The man is expected to be moved to enemyPoint at (0, 0, 97).
		Assert.True (man.transform.position == new Vector3 (0, 0, 97));
		Assert.NotNull (GameObject.Find ("GangsterCar(Clone)"));
		Host.Run (6); // the gangsters' car arrives, 3 s later the camera is restored
		Assert.Null (GameObject.Find ("GangsterCar(Clone)"));
		Assert.True (handsUp == null);
		Assert.False (ambushCamera.activeSelf);
		Assert.True (mafiaCamera.activeInHierarchy);
		Assert.False (labels.waitMafia);
		TapCar (); // back in the car, still at the stop
		Put (car, 103, 11.1f); // the man rides at (-3, 0, 2) from the car
		Assert.Contains ("Move the Car towards the target", Labels ());
		Assert.False (GUIManager.missionComplete);
		// The car positions 11.1 and 10.9 straddle the distance at which the delivery counts, so
		// the frame after this one is the first to show "complete".
		Put (car, 103, 10.9f);
		Host.Frame ();
		Assert.True (Shown ("complete"));
		Assert.Single (Debug.lines, l => l == "here");
	}
}
