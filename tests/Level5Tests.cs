/*
 * Plays level 5 on MissionScene under the scene name Level17. LabelsScript5 gets a target at z 40,
 * a planting point at z 36 and the prefabs it clones for the planting scene. The tests plant the
 * bomb by walking the man to the target, then check the blast timing, the camera shake, death
 * within the blast radius, and a game over when the countdown ends before the plant.
 */
using UnityEngine;
using Xunit;

public class Level5Tests : MissionScene
{
	GameObject blast;

	void Level5 (float seconds)
	{
		// An exempt name, so only LabelsScript5 itself ends the game on time-out.
		Level (6, "Level17", () => {
			var labels = Make ("Labels").AddComponent<LabelsScript5> ();
			labels.gameObject.AddComponent<AudioSource> ();
			// The target sits at z 40; the man reaches it between z 37.3 and 37.5, that is between
			// 2.7 and 2.5 units away.
			labels.magicEffect = Make ("PoliceCar", null, 0, 0, 40);
			labels.mafia = man;
			labels.blast = blast = Make ("Blast");
			labels.smoke = Make ("Smoke");
			labels.timerClass = timer;
			labels.navigator = GameObject.FindWithTag ("PointerNavigator");
			labels.CameraRotate = Prefab ("RotatingCamera");
			labels.playerAnimate = Prefab ("PlantingMafia");
			labels.bombPlantingPoint = Make ("PlantPoint", null, 0, 0, 36);
			labels.mainCamera = carCamera;
			labels.blastSound = new AudioClip ();
			Make ("Drop", "MagicEffectDest", 100);
			Make ("CivilCar", "CivilCar", 500);
			// DieScript gets the ragdoll prefab. Both CameraShakes start off, so the tests can see
			// the blast switch one of them on.
			man.AddComponent<DieScript> ().dead = Prefab ("Ragdoll");
			mafiaCamera.AddComponent<Collider> ();
			mafiaCamera.AddComponent<Rigidbody> ();
			mafiaCamera.AddComponent<CameraShake> ().enabled = false;
			carCamera.AddComponent<CameraShake> ().enabled = false;
		}, seconds);
	}

	[Fact]
	public void TheBombBlowsTenSecondsAfterThePlayerReturnsShakesTheCameraAndTheDropCompletes ()
	{
		Level5 (60);
		Assert.Contains ("Bomb the Police Car Before it Leaves", Labels ());
		TapCar ();
		Put (car, 3, 30);
		Assert.Contains ("Get Out of the Car and\nBomb the Police's Car", Labels ());
		TapCar ();
		Put (man, 0, 37.3f);
		Assert.Contains ("Bomb the Truck!!", Labels ());
		Put (man, 0, 37.5f);
		Assert.False (man.activeSelf || timer.activeSelf);
		Assert.NotNull (GameObject.Find ("PlantingMafia(Clone)"));
		Host.Run (3.2f); // the player is back at the planting point
		Assert.True (man.transform.position == new Vector3 (0, 0, 36));
		Assert.Contains ("Get Out of the range of the Blast", Labels ());
		TapCar ();
		Put (car, 3, 80);
		Host.Run (9.6f); // the blast comes 10 s after his return
		Assert.False (blast.activeSelf);
		Host.Run (0.3f);
		Assert.True (blast.activeSelf);
		var shake = carCamera.GetComponent<CameraShake> ();
		Assert.True (shake.enabled);
		Host.Run (2);
		Assert.False (shake.enabled);
		// Once the shake stops, the car camera is back at the origin.
		Assert.True (carCamera.transform.position == Vector3.zero);
		Assert.Contains ("Move Back to Your Place", Labels ());
		Put (car, 103, 6);
		Host.Frame ();
		Assert.True (Shown ("complete"));
		Assert.False (DieScript.gameOver);
	}

	[Fact]
	public void StayingWithinFifteenUnitsOfTheBlastKillsThePlayer ()
	{
		Level5 (60);
		// The man stays 2 units from the target and never leaves. 13.2 s covers the 3.2 s plant
		// plus the 10 s fuse.
		Put (man, 0, 38);
		Host.Run (13.2f);
		Assert.True (DieScript.gameOver);
		Assert.True (man == null);
		Assert.NotNull (GameObject.Find ("Ragdoll(Clone)"));
		// With the man on foot, it is his camera that shakes and gets its collider switched on.
		Assert.True (mafiaCamera.GetComponent<CameraShake> ().enabled);
		Assert.True (mafiaCamera.collider.enabled);
	}

	[Fact]
	public void TimeRunningOutBeforeThePlantEndsTheGame ()
	{
		// With no plant, a 2 s countdown shows the game-over dialog within 2.1 s.
		Level5 (2);
		Host.Run (2.1f);
		Assert.True (Shown ("over"));
	}
}
