/*
 * Plays the kidnap mission with either labels script. Kidnap builds the scene through
 * MissionScene.Level, placing the effect at z 100, the brother at z 115 and the drop at x 100. It
 * wires the labels script through dynamic so that both script types take the same fields. The
 * tests drive the car and the man with Put, then read the labels, which objects are switched on
 * and off, and the end dialog.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>Levels 2 and 3: kidnap the brother, take him to the drop.</summary>
public class KidnapTests : MissionScene
{
	GameObject brother, handsUp, kidnapped, surrender, gun;
	Behaviour labels;

	void Kidnap (Type script, int index)
	{
		// The scene is named one below the index: index 3 loads "Level2" and index 4 loads
		// "Level3".
		Level (index, "Level" + (index - 1), () => {
			GameObject effect = Make ("Effect", "MagicEffect", 0, 0, 100);
			brother = Make ("Brother", "Kidnap", 0, 0, 115);
			brother.AddComponent<Animation> ();
			brother.AddComponent<DieMafia> ().mafia = Prefab ("Ragdoll");
			surrender = Make ("Surrender", "Surrender");
			Make ("CameraComplete", "CameraComplete");
			Make ("Drop", "MagicEffectDest", 100);
			Make ("Gun", "Gun");
			handsUp = Make ("HandsUp", "HandsUp");
			Make ("CameraRotate", "CameraRotate");
			kidnapped = man.AddComponent<KidnappingScript> ().kidnappedMafia = Make ("Kidnapped");
			// dynamic lets LabelsScript2 and labelscrip3 share the same field assignments. labels
			// keeps the component so a test can check whether it is still enabled.
			dynamic l = labels = (Behaviour)Make ("Labels").AddComponent (script);
			l.magicEffect = effect;
			l.gunPlayer = gun = Make ("GunPlayer");
			l.lightOff = Make ("Light");
			l.finalPointMafia = Make ("FinalPoint");
		});
	}

	[Theory]
	[InlineData (typeof (LabelsScript2), 3)]
	[InlineData (typeof (labelscrip3), 4)]
	public void TheKidnappedBrotherDrivenToTheDropSurrendersAndTheMissionCompletes (Type script, int index)
	{
		Kidnap (script, index);
		TapCar ();
		Put (car, 3, 85);
		Assert.Contains ("Get Out of The Car and Kidnap the Guy", Labels ());
		TapCar ();
		Assert.Contains ("Move Towards the Man", Labels ());
		Put (man, 0, 91);
		Assert.True (handsUp.activeSelf);
		Assert.False (brother.activeSelf);
		Assert.Equal ("aiming_pistol", man.animation.playing);
		Host.Run (9);
		Assert.True (kidnapped.activeSelf);
		TapCar ();
		Put (car, 103, 7.1f); // the man rides at (-3, 0, 6) from the car
		Assert.Contains ("Move the Car towards the target", Labels ());
		Assert.False (surrender.activeSelf);
		// With the man riding 6 units ahead of the car, z 7.1 puts him 13.1 from the drop and z
		// 6.9 puts him 12.9, so the surrender starts somewhere between the two.
		Put (car, 103, 6.9f);
		Assert.True (surrender.activeSelf);
		Host.Run (5.1f);
		Assert.True (Shown ("complete"));
		Assert.True (man.activeSelf);
		Assert.False (gun.activeSelf);
		Assert.False (brother.activeSelf);
	}

	[Fact]
	public void RunningTheBrotherOverEndsTheGame ()
	{
		Kidnap (typeof (LabelsScript2), 3);
		TapCar ();
		// Driving to z 113 runs the car onto the brother standing at z 115.
		Put (car, 0, 113);
		Assert.False (brother.activeSelf);
		Assert.NotNull (GameObject.Find ("Ragdoll(Clone)"));
		Assert.False (labels.enabled);
		Host.Run (2.9f);
		Assert.False (Shown ("over"));
		Host.Run (0.2f);
		Assert.True (Shown ("over"));
	}
}
