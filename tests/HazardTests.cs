/*
 * Tests the road-traffic and run-over hazards in the scene PlayerSceneTest builds. RoadCar makes a
 * RoadCarMovement car with one waypoint object per pointsZ value, all in the car's own x lane.
 * Each fact places such a car, runs the host clock and checks where the car is and whether the man
 * dies. The theory loads a script by name onto a walker, fills every GameObject field by
 * reflection, then moves a CarFront-tagged object into range to see which scripts swap the walker
 * for a ragdoll and which also end the game three seconds later.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class HazardTests : PlayerSceneTest
{
	/// <summary>
	/// Each pointsZ value becomes one waypoint at (x, 0, z). For example, RoadCar ("Untagged", 0,
	/// -40, 60, 80) starts the car at z -40 with waypoints at z 60 and z 80. RoadCar and jeepCar
	/// both point at the car itself, and the Rigidbody added here is the one whose constraints the
	/// hold test reads.
	/// </summary>
	static GameObject RoadCar (string tag, float x, float z, params float[] pointsZ)
	{
		GameObject g = Make ("RoadCar", tag, x, 0, z);
		g.AddComponent<Rigidbody> ();
		var road = g.AddComponent<RoadCarMovement> ();
		road.RoadCar = road.jeepCar = g;
		road.audioeffects2 = Make ("Effects2");
		road.point1 = pointsZ.Select (p => Make ("Point", null, x, 0, p)).ToArray ();
		return g;
	}

	[Fact]
	public void ARoadCarDrivesToItsPointAndRunsDownTheManOnFoot ()
	{
		Play ();
		GameObject road = RoadCar ("Untagged", 0, -40, 60, 80, 100, 120);
		// Starting from z -40, the car has reached only z 16 to 18 after 5.7 s, short of the man;
		// 0.3 s more brings it onto him and ends the game.
		Host.Run (5.7f);
		Assert.True (man && !DieScript.gameOver);
		Assert.InRange (road.transform.position.z, 16, 18);
		Host.Run (0.3f);
		Assert.True (DieScript.gameOver && man == null);
		// The ragdoll appears within 0.01 of (0, 0, 20). The man's camera is then detached and
		// left falling with gravity and its collider switched on.
		Assert.True (Vector3.Distance (new Vector3 (0, 0, 20), GameObject.Find ("Ragdoll(Clone)").transform.position) < 0.01f);
		Assert.Null (mafiaCamera.transform.parent);
		Assert.True (mafiaCamera.rigidbody.useGravity && mafiaCamera.collider.enabled);
	}

	[Fact]
	public void ARoadCarSparesTheManInTheCar ()
	{
		Play ();
		// Once Child has run, a road car starting at z 15 passes for a full second without killing
		// the man, matching the test name's man in the car.
		entering.Child ();
		RoadCar ("Untagged", 0, 15, 60);
		Host.Run (1);
		Assert.True (man && !DieScript.gameOver);
	}

	[Fact]
	public void ARoadCarHoldsWhileACarIsInFrontAndDrivesOnWhenItLeaves ()
	{
		Play ();
		GameObject road = RoadCar ("Untagged", 50, 0, 100);
		// The front object, with a radius-1.5 collider, sits 8 units ahead in the car's lane at x
		// 50. It holds the car at z 0 with every rigidbody constraint frozen; moving it away
		// releases them, and the car covers 9 to 10 units in the next second.
		front.transform.position = new Vector3 (50, 0, 8);
		front.AddComponent<Collider> ().radius = 1.5f;
		Host.Run (1);
		Assert.Equal (0f, road.transform.position.z);
		Assert.Equal (RigidbodyConstraints.FreezeAll, road.rigidbody.constraints);
		front.transform.position = new Vector3 (0, 0, 0);
		Host.Run (1);
		Assert.InRange (road.transform.position.z, 9, 10);
		Assert.Equal (RigidbodyConstraints.None, road.rigidbody.constraints);
	}

	[Fact]
	public void AJeepReachingItsThirdPointIsReplacedByAFreshCopyAtTheFirst ()
	{
		Play ();
		// With the Jeep tag, the car is gone between 3.4 and 3.6 s, around its third waypoint at z
		// 60. The copy found by tag is between z 25 and z 35 a second later, just past the first
		// waypoint at z 20.
		GameObject jeep = RoadCar ("Jeep", 50, 0, 20, 40, 60, 80);
		Host.Run (3.4f);
		Assert.True (jeep);
		Host.Run (0.2f);
		Assert.True (jeep == null);
		GameObject copy = GameObject.FindWithTag ("Jeep");
		Host.Run (1);
		Assert.InRange (copy.transform.position.z, 25, 35);
	}

	[Theory]
	[InlineData ("DieMafia", "Level2", true, true)]
	[InlineData ("AnimationList", "Level1", true, true)]
	[InlineData ("AnimationList", "Level3", false, false)]
	[InlineData ("animationCLips", "Level1", true, false)]
	[InlineData ("DieAnimationMafia", "Level1", true, false)]
	public void ACarFrontWithinTwoUnitsMakesTheRagdollAndEndsTheGameWhereTheScriptSays (string script, string scene, bool dies, bool gameOver)
	{
		// Scene 2 is registered under the case's own name before Play, because the outcome depends
		// on the scene: AnimationList kills and ends the game in Level1 but does nothing in
		// Level3.
		Host.AddScene (2, scene, () => { });
		Play ();
		Make ("Labels").AddComponent<LabelsScript2> ().enabled = false;
		GameObject carFront = Make ("Front", "CarFront", 0, 0, -3), walker = Make ("Walker"), camera = Make ("Camera"), effect = Make ("Effect");
		walker.AddComponent<Animation> ();
		camera.AddComponent<AudioSource> ();
		camera.AddComponent<AudioSoundEffects> ();
		effect.transform.parent = walker.transform;
		// The script type is found by name in the assembly that holds GUIManager, so the case
		// strings must match the game's type names exactly.
		Component c = walker.AddComponent (typeof (GUIManager).Assembly.GetType (script));
		// Fields named mainCamera get the camera and magicEffect gets the effect; every other
		// GameObject field gets a fresh Ragdoll object placed 100 below the origin.
		foreach (var f in c.GetType ().GetFields ().Where (f => f.FieldType == typeof (GameObject)))
			f.SetValue (c, f.Name == "mainCamera" ? camera : f.Name == "magicEffect" ? effect : Make ("Ragdoll", null, 0, -100, 0));
		Host.Run (0.5f);
		Assert.True (walker.activeInHierarchy);
		// The front starts at z -3, which triggers nothing for half a second; moving it to z -1.9
		// brings it inside the two-unit range.
		carFront.transform.position = new Vector3 (0, 0, -1.9f);
		Host.Frame ();
		Assert.Equal (!dies, walker.activeInHierarchy);
		Assert.Equal (dies, GameObject.Find ("Ragdoll(Clone)") != null);
		if (script == "DieAnimationMafia")
			Assert.True (camera.audio.played.Count == 1 && effect.activeInHierarchy && effect.transform.parent == null);
		// Where a script ends the game, the flag is set between 2.9 and 3.1 s after the hit.
		Host.Run (2.9f);
		Assert.False (GUIManager.gameOver);
		Host.Run (0.2f);
		Assert.Equal (gameOver, GUIManager.gameOver);
	}
}
