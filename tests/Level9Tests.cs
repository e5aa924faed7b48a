/*
 * Plays level 9. Build sets up a spline truck running from z 150 to 650 in 20 s, a target at z 100
 * for the plant, a blow point at z 400 and a blowtheTruck button on the car. Plant carries out the
 * plant and puts the man back in the car. The tests follow the truck at a fixed gap: blowing it
 * close enough completes the mission with fire, one sound and a 2 s shake, while blowing it from
 * too far back or losing it ends the game about 4 s later.
 */
using UnityEngine;
using Xunit;

public class Level9Tests : LateMissionScene
{
	GameObject truck, fire;
	AudioSource explosion;

	void Build (float seconds)
	{
		Level (9, "Level19", seconds, () => {
			// 500 units in 20 s is 25 units a second.
			truck = Spline ("Truck", 20, 150, 650);
			carCamera.AddComponent<CameraShake> ().enabled = false;
			GameObject boom = Make ("Explosion");
			explosion = boom.AddComponent<AudioSource> ();
			boom.AddComponent<blastSound> ().enabled = false;
			GameObject target = Make ("Target", null, 0, 0, 100);
			var labels = car.AddComponent<LabelsScript9> ();
			labels.magicEffect = labels.bombPlantingPoint = target;
			labels.mafia = man;
			labels.navigator = navigator;
			labels.timerClass = timer.gameObject;
			labels.blast = Make ("Blast");
			labels.smoke = Make ("Smoke");
			labels.playerAnimate = Make ("Planting");
			labels.CameraRotate = Make ("Orbit");
			labels.carStartingPoint = Make ("CarStart", null, 5, 0, 100);
			labels.blowPoint = Make ("BlowPoint", null, 0, 0, 400);
			var blow = car.AddComponent<blowtheTruck> ();
			blow.blastSkin = Skin ();
			blow.fire = fire = Make ("Fire");
		});
	}

	// Plants the bomb at the target (z 100); the car is brought beside it and the truck sets off from z 150.
	void Plant ()
	{
		Build (60);
		Assert.Contains ("Get into the Car and\nbomb the truck before it Leaves!", Labels ());
		TapCar ();
		Drive (80);
		Assert.Contains ("Get Out of the Car and Bomb the Truck", Labels ());
		TapCar ();
		Put (man, 0, 98);
		// 3.1 s covers the plant before the man is put back in the car.
		Host.Run (3.1f);
		TapCar ();
	}

	[Fact]
	public void BlowingTheTruckAtThePlaceThenReachingTheDropCompletesTheMission ()
	{
		Plant ();
		Follow (truck, 30, 1);
		Assert.Contains ("Follow the Truck and\nblow it at the right Place", Labels ());
		// At 25 units a second, ten seconds carry the truck from z 150 to the blow point at z 400.
		Follow (truck, 30, 9);
		Assert.Contains ("Blow the Truck Now!!", Labels ());
		Blast ();
		Host.Frame ();
		Assert.Contains ("Mission Complete!!", Labels ());
		Assert.True (fire.activeSelf);
		Assert.Single (car.audio.played);
		Assert.True (carCamera.GetComponent<CameraShake> ().enabled);
		Host.Run (2.1f);
		Assert.False (carCamera.GetComponent<CameraShake> ().enabled);
		Drive (-100);
		Assert.True (GUIManager.missionComplete);
	}

	[Theory]
	[InlineData (90, true, "You've blown the truck in the wrong Place")]
	[InlineData (110, false, "You've Lost him")]
	public void BlowingTheTruckBeyond80UnitsOrLosingItEndsTheGame (float gap, bool blow, string label)
	{
		Plant ();
		Follow (truck, gap, 1);
		if (blow) {
			Blast ();
			Host.Frame ();
		}
		Assert.Contains (label, Labels ());
		Assert.False (GUIManager.gameOver);
		float z = truck.transform.position.z;
		Host.Run (4.1f);
		// After a wrong blast the truck stops and its z stays the same; once lost, it drives on.
		Assert.Equal (blow, z == truck.transform.position.z);
		// The explosion sound plays only in the wrong-blast case.
		Assert.Equal (blow ? 1 : 0, explosion.played.Count);
		Assert.True (GUIManager.gameOver);
	}

	[Fact]
	public void TimeRunningOutBeforeThePlantEndsTheGame ()
	{
		// A 2 s countdown with no plant ends the game.
		Build (2);
		Host.Run (2);
		Assert.True (GUIManager.gameOver);
	}
}
