/*
 * Plays level 8. The car drives to the paint shop at z 100, is frozen there with its controls off
 * for about 5 s, then gets the paint as its body's second material and is released. Running on
 * through the 60 s countdown still lets the drop at z -100 complete the mission with no game over.
 * With a 3 s countdown and the car short of the shop, the game ends.
 */
using UnityEngine;
using Xunit;

public class Level8Tests : LateMissionScene
{
	/// <summary>
	/// A separate material instance lets Same tell the paint apart from the body's own second
	/// material.
	/// </summary>
	readonly Material paint = new Material ();

	// The paint shop at z 100.
	void Build (float seconds)
	{
		Level (8, "Level18", seconds, () => {
			var labels = car.AddComponent<LabelsScript8> ();
			labels.magicEffect = Make ("CarMarker");
			labels.mafia = man;
			labels.navigator = navigator;
			labels.magic3 = Make ("PaintShop", null, 0, 0, 100);
			labels.changeColor = paint;
		});
	}

	[Fact]
	public void PaintingTheCarAtTheShopThenReachingTheDropCompletesTheMission ()
	{
		Build (60);
		Assert.Contains ("Get in to the Car Quickly!!", Labels ());
		TapCar ();
		Host.Frame ();
		Assert.Contains ("Get to the Paint Shop and Change the Color of the\nCar Be aware of the Cops", Labels ());
		// At z 85 the car is 15 from the shop and is told to get inside; at z 100 it is there.
		Drive (85);
		Assert.Contains ("Get inside the Target", Labels ());
		Drive (100);
		Assert.Equal (RigidbodyConstraints.FreezeAll, car.rigidbody.constraints);
		Host.Run (4.8f);
		Assert.Equal (0, PlayerPrefs.GetInt ("EnableControls"));
		// The paint is applied between 4.8 and 5.1 s after arrival.
		Assert.NotSame (paint, body.renderer.materials [1]);
		Host.Run (0.3f);
		Assert.Same (paint, body.renderer.materials [1]);
		Assert.Equal (RigidbodyConstraints.None, car.rigidbody.constraints);
		Assert.Equal (1, PlayerPrefs.GetInt ("EnableControls"));
		Assert.Contains ("Cops Won't Recognize your car now! \n Move to your Place", Labels ());
		Host.Run (60, 1);
		Drive (-100);
		Assert.True (GUIManager.missionComplete);
		Assert.False (GUIManager.gameOver);
	}

	[Fact]
	public void TimeRunningOutBeforeThePaintShopEndsTheGame ()
	{
		Build (3);
		TapCar ();
		Host.Run (3);
		Assert.True (GUIManager.gameOver);
	}
}
