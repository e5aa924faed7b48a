/*
 * Plays level 1 on MissionScene. The car must get near the dealer at z 100, and then the man must
 * walk up to the bag. A talk clip plays for about 4.3 s before the music returns. Walking to the
 * drop at x 100 shows the terrorist's bag, and the complete dialog follows about 4 s later.
 */
using UnityEngine;
using Xunit;

public class Level1Tests : MissionScene
{
	[Fact]
	public void TheBagTakenOnFootNearTheManAndDeliveredOnFootAtTheDropCompletesTheMission ()
	{
		GameObject bag = null, playerBag = null, terroristBag = null;
		Level (2, "Level1", () => {
			Make ("Dealer", "MagicEffect", 0, 0, 100);
			bag = Make ("Bag", "Bag", 0, 0, 100);
			playerBag = Make ("PlayerBag", "PlayerBag");
			terroristBag = Make ("TerroristBag", "TerroristBag", 100);
			Make ("Drop", "MagicEffectDest", 100);
			Make ("Labels").AddComponent<LabelsScript> ();
		});
		Assert.Contains ("Get Into the Car", Labels ());
		TapCar ();
		Assert.Contains ("Move to the target to get Drugs", Labels ());
		Put (car, 3, 90); // within 15 but in the car: the bag stays
		Assert.True (bag.activeSelf);
		Put (car, 3, 80);
		Assert.Contains ("Get Out of The Car and\ntake the bag from the man", Labels ());
		TapCar ();
		Assert.Contains ("Move Towards the Man", Labels ());
		Put (man, 0, 84.9f); // 15.1 from the man
		Assert.True (bag.activeSelf);
		Put (man, 0, 85.1f);
		Assert.False (bag.activeSelf);
		Assert.True (playerBag.activeSelf);
		var fx = mafiaCamera.GetComponent<audioEffects> ();
		Assert.Same (fx.talking [0], mafiaCamera.audio.clip);
		Host.Run (4.3f);
		Assert.Same (fx.music, mafiaCamera.audio.clip);
		Assert.Contains ("Now Get into the Car", Labels ());
		// (90, 0) puts the man 10 units from the drop at x 100.
		Put (man, 90, 0);
		Assert.True (terroristBag.activeSelf);
		// The complete dialog needs between 3.9 and 4.1 s after reaching the drop.
		Host.Run (3.9f);
		Assert.False (Shown ("complete"));
		Host.Run (0.2f);
		Assert.True (Shown ("complete"));
	}
}
