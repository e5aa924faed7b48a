using System;
using UnityEngine;

/// <summary>
/// What every mission of levels 6 to 10 holds: the player's car with EnteringCollider, the man on foot
/// with MovementScript, GUIManager, the countdown on "TimerClass", the car camera, buttons, navigator
/// and the drop marker (0, 0, -100). The man stands 3 units beside the car.
/// </summary>
public abstract class LateMissionScene : GameTest
{
	protected GameObject car, man, carCamera, buttons, navigator, body;
	protected TimerClass timer;

	/// <summary>Loads scene level + 1 named name, with a countdown of seconds and the level's own objects, and runs a frame.</summary>
	protected void Level (int level, string name, float seconds, Action build)
	{
		Host.AddScene (level + 1, name, () => {
			timer = Make ("TimerClass").AddComponent<TimerClass> ();
			timer.timer = seconds;
			carCamera = Make ("CarCamera", "MainCamera");
			buttons = Make ("Buttons");
			navigator = Make ("Navigator", "PointerNavigator");
			Make ("InSideCar", "InSideCar");
			GameObject drop = Make ("Drop", "MagicEffectDest", 0, 0, -100);
			man = Make ("Man", "Enemy", 3);
			man.AddComponent<Animation> ();
			man.AddComponent<MovementScript> ().guiSkin = Skin ();
			Make ("ManCamera", "MafiaCamera", 3).transform.parent = man.transform;
			car = Make ("Car", "Player");
			car.AddComponent<AudioSource> ();
			car.AddComponent<Rigidbody> ();
			car.AddComponent<Collider> ().radius = 2;
			Make ("Front", "CarFront", 0, 0, 2).transform.parent = car.transform;
			body = Make ("Body", "Sports");
			body.transform.parent = car.transform;
			body.AddComponent<MeshRenderer> ().materials = new [] { new Material (), new Material () };
			var entering = car.AddComponent<EnteringCollider> ();
			entering.guiSkin = Skin ();
			entering.mainCamera = carCamera;
			entering.buttons = buttons;
			entering.mainScript = Make ("CarControl");
			entering.finalPositionMafia = Make ("ManAtHome");
			entering.mafiaFinalPostion = drop;
			var gui = Make ("GUIManager").AddComponent<GUIManager> ();
			gui.guiSkin = Skin ();
			gui.buttons = buttons;
			gui.timerClass = timer.gameObject;
			build ();
		});
		Host.Load (level + 1);
		Host.Frame ();
	}

	/// <summary>A path of nodes along z and an object tagged tag that SplineController and
	/// SplineInterpolator, switched off as the editor leaves them, drive along it in seconds.</summary>
	protected static GameObject Spline (string tag, float seconds, params float[] z)
	{
		GameObject root = Make ("Path");
		foreach (float p in z)
			Make ("Node", null, 0, 0, p).transform.parent = root.transform;
		GameObject mover = Make (tag, tag, 0, 0, z [0]);
		var spline = mover.AddComponent<SplineController> ();
		spline.SplineRoot = root;
		spline.Duration = seconds;
		spline.enabled = false;
		mover.GetComponent<SplineInterpolator> ().enabled = false;
		return mover;
	}

	/// <summary>The blast button of PushingtheButton and blowtheTruck.</summary>
	protected static void Blast () { Host.Tap (100, 400); Host.Frame (); }
	protected static bool BlastButton () { return Drawn ("Button").Exists (b => b.rect.x == Screen.width * .05f); }

	protected void Drive (float z) { Put (car, 0, z); }

	/// <summary>Runs frames for seconds with the car gap units behind what drives along z.</summary>
	protected void Follow (GameObject what, float gap, float seconds)
	{
		for (float t = 0; t < seconds; t += 1 / 30f)
			Put (car, 0, what.transform.position.z - gap);
	}
}
