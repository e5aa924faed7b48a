using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// A mission scene as the editor holds it: the character on foot (tag Enemy, MovementScript, his camera
/// tagged MafiaCamera with audioEffects), the player's car (tag Player, EnteringCollider, a CarFront child,
/// its camera), navigator, InSideCar, buttons, GUIManager, a TimerClass object; then what the level adds.
/// </summary>
public abstract class MissionScene : GameTest
{
	protected GameObject man, car, front, carCamera, mafiaCamera, buttons, timer, prefabs;

	/// <summary>Loads the level and runs its first frame; the timer runs only when given seconds.</summary>
	protected void Level (int index, string name, Action build, float seconds = 0)
	{
		Host.AddScene (index, name, () => {
			prefabs = Make ("Prefabs");
			prefabs.SetActive (false);
			man = Make ("Mafia", "Enemy");
			man.AddComponent<Animation> ();
			man.AddComponent<MovementScript> ().guiSkin = Skin ();
			mafiaCamera = Child (man, "MafiaCamera", "MafiaCamera", 0, -6);
			mafiaCamera.AddComponent<AudioSource> ();
			var fx = mafiaCamera.AddComponent<audioEffects> ();
			fx.talking = new [] { new AudioClip (), new AudioClip () };
			fx.music = new AudioClip ();
			car = Make ("Car", "Player", 3);
			car.AddComponent<AudioSource> ();
			front = Child (car, "Front", "CarFront", 3, 2);
			carCamera = Make ("CarCamera");
			buttons = Make ("Buttons");
			var e = car.AddComponent<EnteringCollider> ();
			e.mainScript = Make ("CarControl");
			e.mainCamera = carCamera;
			e.guiSkin = Skin ();
			e.buttons = buttons;
			e.finalPositionMafia = Make ("FinalMafia");
			e.mafiaFinalPostion = Make ("FinalMafiaPoint");
			Make ("Navigator", "PointerNavigator");
			Make ("InSideCar", "InSideCar");
			timer = Make ("TimerClass");
			timer.AddComponent<TimerClass> ().timer = seconds;
			timer.SetActive (seconds > 0);
			var gui = Make ("GUIManager").AddComponent<GUIManager> ();
			gui.guiSkin = Skin ();
			gui.buttons = buttons;
			gui.timerClass = timer;
			gui.gameOverDialogue = Tex ("over");
			gui.MissionCompleteDialouge = Tex ("complete");
			build ();
		});
		Host.Load (index);
		Host.Frame ();
	}

	protected static GameObject Child (GameObject parent, string name, string tag, float x, float z)
	{
		GameObject g = Make (name, tag, x, 0, z);
		g.transform.parent = parent.transform;
		return g;
	}

	/// <summary>A prefab: kept under an inactive holder, so only its copies run.</summary>
	protected GameObject Prefab (string name) { return Child (prefabs, name, null, 0, 0); }

}
