/*
 * Plays scene 2 from PlayerSceneTest, holding touches on the movement stick and dragging on the
 * rotate area, and checks the man's position, heading and animation.
 */
using UnityEngine;
using Xunit;

public class MovementTests : PlayerSceneTest
{
	// Holds the stick (area 0,420 300x300) at an offset from its centre, -1..1 with y up, for that many frames.
	static void Stick (float x, float y, int frames)
	{
		for (int i = 0; i < frames; i++) {
			// For x 0 and y 0.5 the touch lands at (150, 495), half way from the centre (150, 570)
			// towards the top of the stick.
			Host.Touch (150 + 150 * x, 570 - 150 * y, TouchPhase.Stationary);
			Host.Frame ();
		}
	}

	[Fact]
	public void TheStickWalksAndTurnsADragTurnsAndTheButtonSwitchesWalkToRun ()
	{
		Play ();
		Assert.Equal ("idle", man.animation.playing);
		Stick (0, 0.5f, 30);
		// The man starts at z 20, so thirty frames at half stick move him about 3.5 units forward.
		Assert.Equal (23.5f, man.transform.position.z, 1);
		Assert.Equal ("walk", man.animation.playing);
		Stick (0.5f, 0, 30);
		Assert.Equal (12.5f, man.transform.eulerAngles.y, 1);
		for (int i = 0; i < 30; i++) {
			// The drag falls inside the rotate area (640, 0, 640x400), and thirty drags of 10 turn
			// him a further 50 degrees.
			Host.Touch (900, 200, TouchPhase.Moved, 10, 0);
			Host.Frame ();
		}
		Assert.Equal (62.5f, man.transform.eulerAngles.y, 1);
		// The toggle leaves him idle until the stick is held again, and then he runs instead of
		// walking.
		Tap (0.93f, 0.66f);
		Assert.Equal ("idle", man.animation.playing);
		Stick (0, 0.5f, 1);
		Assert.Equal ("run", man.animation.playing);
		Tap (0.93f, 0.66f);
		Stick (0, 0.5f, 1);
		Assert.Equal ("walk", man.animation.playing);
	}

	[Fact]
	public void AnObstacleAheadStopsWalkingButNotBackingAway ()
	{
		Play ();
		Make ("Wall", null, 0, 0.7f, 24).AddComponent<Collider> ();
		Stick (0, 0.5f, 60);
		// The wall stands at z 24, so he stops near 21, short of it; backing away afterwards still
		// moves him about 3.5 units.
		Assert.InRange (man.transform.position.z, 20.9f, 21.2f);
		Stick (0, -0.5f, 30);
		Assert.InRange (man.transform.position.z, 17.5f, 18f);
	}
}
