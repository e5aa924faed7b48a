using UnityEngine;

/// <summary>
/// Base of the HUD, car, movement and hazard tests: scenes 2..11 hold what the level scripts find or
/// are given (the man on foot tagged Enemy, his car tagged Player with EnteringCollider, the HUD),
/// scene 1 is an empty menu.
/// </summary>
public abstract class PlayerSceneTest : GameTest
{
	protected GameObject man, car, front, controls, carCamera, buttons, navigator, insideCar, timer, mafiaCamera;
	protected EnteringCollider entering;
	protected MovementScript movement;

	protected PlayerSceneTest ()
	{
		Host.AddScene (1, "Menu", () => { });
		for (int i = 2; i < 12; i++)
			Host.AddScene (i, "Level" + (i - 1), Build);
	}

	protected void Build ()
	{
		man = Make ("Man", "Enemy", 0, 0, 20);
		man.AddComponent<Animation> ();
		movement = man.AddComponent<MovementScript> ();
		movement.guiSkin = Skin ();
		movement.touchMove.area = new Rect (0, 420, 300, 300);
		movement.touchDragRotate.area = new Rect (640, 0, 640, 400);
		man.AddComponent<DieScript> ().dead = Make ("Ragdoll", null, 0, -100, 0);
		mafiaCamera = Make ("MafiaCamera", "MafiaCamera", 0, 2, 17);
		mafiaCamera.transform.parent = man.transform;
		mafiaCamera.AddComponent<Collider> ();
		mafiaCamera.AddComponent<Rigidbody> ().useGravity = false;
		Make ("CivilCar", "CivilCar", 0, 0, -500);
		navigator = Make ("Navigator", "PointerNavigator");
		insideCar = Make ("InsideCar", "InSideCar");
		car = Make ("Car", "Player");
		car.AddComponent<AudioSource> ().enabled = false;
		front = Make ("CarFront", "CarFront", 0, 0, 2);
		front.transform.parent = car.transform;
		entering = car.AddComponent<EnteringCollider> ();
		entering.guiSkin = Skin ();
		entering.mainScript = controls = Make ("CarControls");
		controls.SetActive (false);
		entering.mainCamera = carCamera = Make ("CarCamera");
		entering.buttons = buttons = Make ("Buttons");
		GUIManager hud = Make ("HUD").AddComponent<GUIManager> ();
		hud.guiSkin = Skin ();
		hud.buttons = buttons;
		hud.timerClass = timer = Make ("Timer");
	}

	protected static void Play (int scene = 2)
	{
		Host.Load (scene);
		Host.Frame ();
	}

	/// <summary>Taps a point given in fractions of the screen, then runs a second frame to show the result.</summary>
	protected static void Tap (float fx, float fy)
	{
		Host.Tap (Screen.width * fx, Screen.height * fy);
		Host.Frame ();
		Host.Frame ();
	}

	protected static System.Collections.Generic.List<string> Hits { get { return GoogleAnalyticsV3.instance.hits; } }
}
