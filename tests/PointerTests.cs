/*
 * Places direction arrows and moving markers, runs frames and checks where they point and how they
 * move. ArrowDirection turns towards its one target, and ArrowDirection1 picks one of four targets
 * by the Counter pref. MoveArrow and PointingToTheCar move along z and spin about z over time.
 */
using UnityEngine;
using Xunit;

public class PointerTests : GameTest
{
	static void Faces (GameObject arrow, Transform target)
	{
		Vector3 to = (target.position - arrow.transform.position).normalized;
		// The forward vector must be within 1e-3 of the unit direction to the target.
		Assert.True ((to - arrow.transform.forward).magnitude < 1e-3f, arrow.transform.forward + " is not " + to);
	}

	[Fact]
	public void ArrowsTurnToTheTargetCounterPicksAndMarkersBobAndSpin ()
	{
		PlayerPrefs.SetInt ("Counter", 2);
		Make ("Player", "Player");
		var arrow = Make ("Arrow", null, 0, 5).AddComponent<ArrowDirection> ();
		arrow.target = Make ("Target", null, 10).transform;
		arrow.rotationSpeed = 30;
		var stage = Make ("StageArrow").AddComponent<ArrowDirection1> ();
		stage.rotationSpeed = 30;
		// The four targets lie 9 units off on +z, +x, -z and -x, in the order of the Counter value
		// that selects each.
		Transform[] targets = { stage.target = Make ("T0", null, 0, 0, 9).transform, stage.target2 = Make ("T1", null, 9).transform,
			stage.target3 = Make ("T2", null, 0, 0, -9).transform, stage.target4 = Make ("T3", null, -9).transform };
		// Counter was set to 2 before these objects were made, so adding them must reset it to 0.
		Assert.Equal (0, PlayerPrefs.GetInt ("Counter"));
		var bob = Make ("Bob").AddComponent<MoveArrow> ().transform;
		var marker = Make ("Marker").AddComponent<PointingToTheCar> ().transform;
		for (int counter = 0; counter < 4; counter++) {
			PlayerPrefs.SetInt ("Counter", counter);
			Host.Frame ();
			Faces (stage.gameObject, targets [counter]);
		}
		Faces (arrow.gameObject, arrow.target);
		Host.Run (3 / 30f);
		Assert.Equal (0.233f, marker.position.z, 2);
		Host.Run (2 - 7 / 30f);
		// By this point the marker has gone out and come back to z 0 and turned to 200 degrees,
		// while the bob has reached z -8.
		Assert.Equal (0, marker.position.z, 2);
		Assert.Equal (200, marker.eulerAngles.z, 1);
		Assert.Equal (-8, bob.position.z, 1);
		Assert.Equal (60, bob.eulerAngles.z, 1);
		Host.Run (2);
		Assert.Equal (0, bob.position.z, 1);
	}
}
