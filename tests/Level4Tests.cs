using UnityEngine;
using Xunit;

public class Level4Tests : MissionScene
{
	GameObject police;

	void Level4 (float policeZ, float seconds)
	{
		// An exempt name: the timer running out must not end the game here.
		Level (5, "Level14", () => {
			var labels = Make ("Labels").AddComponent<LabelsScript4> ();
			labels.magicEffect = Make ("Money", null, 0, 0, 40);
			labels.navigator = GameObject.FindWithTag ("PointerNavigator");
			Make ("Drop", "MagicEffectDest", 100);
			GameObject cash = Make ("Cash", "Cash", 0, 0, 40);
			cash.AddComponent<GetMoney> ();
			var area = cash.AddComponent<Collider> ();
			area.isTrigger = true;
			area.radius = 2;
			man.AddComponent<Collider> ();
			car.AddComponent<InstantiatePoliceCar> ();
			police = Make ("Police", "PoliceCarFront", 3, 0, policeZ);
			police.AddComponent<MovePolice> ();
			police.AddComponent<Busted> ().enabled = false;
			police.AddComponent<MeasuringDistance> ();
		}, seconds);
	}

	[Fact]
	public void TakingTheMoneyStartsTheChaseAndOutlastingTheTimerLetsTheDropCompleteTheMission ()
	{
		Level4 (-100, 5);
		Assert.False (timer.activeSelf);
		TapCar ();
		Put (car, 3, 30);
		Assert.Contains ("Get Out of the Car \nand Get the Money", Labels ());
		TapCar ();
		Put (man, 0, 37.3f);
		Assert.Contains ("Get The Money!!", Labels ());
		Put (man, 0, 37.5f);
		Assert.Null (GameObject.Find ("Cash"));
		Assert.True (timer.activeSelf);
		TapCar ();
		Assert.Contains ("Police is After You!! Lose them!", Labels ());
		Put (car, 203, 30);
		Host.Run (5.5f); // the police chase, the 5 s timer runs out
		Vector3 stopped = police.transform.position;
		Assert.True (stopped.z > -90);
		Host.Run (1);
		Assert.True (stopped == police.transform.position);
		Assert.Contains ("You've Lost all the Cops\nMove Back to Your Place", Labels ());
		Put (car, 103, 4.5f); // the man rides at (-3, 0, 7.5) from the car
		Host.Frame ();
		Assert.True (Shown ("complete"));
	}

	[Fact]
	public void ThePoliceCarGoesOnToThePlayersLaterPositions ()
	{
		Level4 (-100, 60);
		Put (man, 0, 37.5f);
		Host.Run (2.1f); // the first sample: the car where it was left, at (3, 0, 0)
		Put (car, 203, 0);
		Host.Run (13);
		Assert.InRange (police.transform.position.x, 20, 190);
		Assert.False (Shown ("over"));
	}

	[Fact]
	public void APoliceCarCloseToThePlayerBustsHimOnlyOnceTheMoneyIsTaken ()
	{
		Level4 (-8, 60);
		Host.Run (7); // the police car is 8 units from the player's car
		Assert.False (Shown ("over"));
		Put (man, 0, 38);
		Host.Run (6.5f);
		Assert.True (Shown ("over"));
		Host.Tap (640, 216); // Restart
		Host.Frame ();
		Host.Run (7);
		Assert.False (Shown ("over"));
	}
}
