// The start: plays Unity's part and no more. It builds scenes 0 "Splash", 1 "Menu" and 2 "Level1" as
// the editor would hold them (blank placeholder textures and skins), starts at scene 0, reads commands
// from standard input (tap X Y, hold X Y SECONDS, key NAME, wait SECONDS, quit), runs frames and prints
// what the last frame drew and what was logged.
using System;
using System.Linq;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Fixed frame time of 1/30 s passed to every Host.Frame; the frame counts for hold and wait
	/// are derived from it.
	/// </summary>
	const float Step = 1f / 30f;
	/// <summary>
	/// Count of Debug.lines already printed, so each Print lists only lines logged since the
	/// previous one.
	/// </summary>
	static int printedLog;

	static void Main ()
	{
		// Each scene is registered as a method that builds its objects. Loading index 0 and
		// running one frame before the first Print means "start" lists what the splash drew.
		Host.AddScene (0, "Splash", () => Make ("SplashScreen").AddComponent<SplashScreen> ().splashScreen = Tex ("splash"));
		Host.AddScene (1, "Menu", Menu);
		Host.AddScene (2, "Level1", Level1);
		Host.Load (0);
		Host.Frame (Step);
		Print ("start");
		string line;
		// Reading ends on quit, at end of input, or once Host.quit is set by a script.
		while (!Host.quit && (line = Console.ReadLine ()) != null) {
			// RemoveEmptyEntries lets words be split by several spaces; a blank line gives no
			// words and runs no frame.
			string[] w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0)
				continue;
			if (w [0] == "quit")
				break;
			if (w [0] == "tap" && w.Length == 3) {
				Host.Tap (F (w [1]), F (w [2]));
				Host.Frame (Step);
			} else if (w [0] == "hold" && w.Length == 4) {
				// The frame count is seconds divided by Step, truncated and raised to at least 2
				// so Began and Ended each get their own frame; "hold 100 200 0.01" gives 0, raised
				// to 2: Began, then Ended.
				int frames = Math.Max (2, (int)(F (w [3]) / Step));
				for (int i = 0; i < frames && !Host.quit; i++) {
					// The first frame is Began, the last is Ended and those between are
					// Stationary, all at the same point.
					Host.Touch (F (w [1]), F (w [2]), i == 0 ? TouchPhase.Began : i == frames - 1 ? TouchPhase.Ended : TouchPhase.Stationary);
					Host.Frame (Step);
				}
			} else if (w [0] == "key" && w.Length == 2 && Enum.TryParse (w [1], out KeyCode key)) {
				Host.Key (key);
				Host.Frame (Step);
			} else if (w [0] == "wait" && w.Length == 2) {
				// Waits in real time too, so a web request started by a script can come back.
				for (float t = 0; t < F (w [1]) && !Host.quit; t += Step) {
					Host.Frame (Step);
					System.Threading.Thread.Sleep ((int)(Step * 1000));
				}
			} else {
				// A wrong command or word count prints usage and skips Print, so no frame runs and
				// nothing is listed.
				Console.WriteLine ("? commands: tap X Y | hold X Y SECONDS | key NAME | wait SECONDS | quit");
				continue;
			}
			Print (line);
		}
	}

	/// <summary>
	/// The invariant culture makes "0.5" parse the same in any locale; text that is not a number
	/// throws FormatException, which nothing here catches.
	/// </summary>
	static float F (string s) { return float.Parse (s, System.Globalization.CultureInfo.InvariantCulture); }

	static void Print (string command)
	{
		Console.WriteLine ("== " + command + " -> scene " + Application.loadedLevel + " " + Application.loadedLevelName);
		foreach (GUI.Drawn d in GUI.drawn)
			Console.WriteLine ("  " + d);
		foreach (string l in Debug.lines.Skip (printedLog))
			Console.WriteLine ("  log: " + l);
		printedLog = Debug.lines.Count;
	}

	/// <summary>
	/// The tag is set only when one is given; objects sit at height 0, with x and z on the ground.
	/// </summary>
	static GameObject Make (string name, string tag = null, float x = 0, float z = 0)
	{
		var g = new GameObject (name);
		if (tag != null)
			g.tag = tag;
		g.transform.position = new Vector3 (x, 0, z);
		return g;
	}

	static Texture Tex (string name) { return new Texture { name = name }; }

	static GUISkin Skin ()
	{
		// Every call makes a new skin with 25 blank GUIStyle objects in customStyles; Level1
		// builds one and shares it.
		return new GUISkin { customStyles = Enumerable.Range (0, 25).Select (i => new GUIStyle ()).ToArray () };
	}

	static void Menu ()
	{
		MenuManager menu = Make ("MenuManager").AddComponent<MenuManager> ();
		menu.menuSkin = Skin ();
		menu.background = Tex ("menu background");
		menu.levelsTex = Tex ("levels");
		menu.moreAppLink = "market://search?q=pub:Example";
		// Reflection fills every public MenuManager field whose name ends in "Locked" with a
		// texture named after that field.
		foreach (var f in typeof (MenuManager).GetFields ().Where (f => f.Name.EndsWith ("Locked")))
			f.SetValue (menu, Tex (f.Name));
		GameObject db = Make ("DB");
		DB defaults = db.AddComponent<DB> ();
		defaults.DefaultLoad = 1;
		defaults.DefaultPause = 3;
		defaults.DefaultGameOver = 2;
		defaults.DefaultLevelClear = 1;
		defaults.DefaultReward = 6;
		GameObject ads = Make ("Ads");
		dataFetchScript fetch = ads.AddComponent<dataFetchScript> ();
		fetch.Account = "demo";
		fetch.gameAbbrev = "crime";
		InitializeSDK sdk = ads.AddComponent<InitializeSDK> ();
		sdk.HeyzapID = "heyzap-demo";
		sdk.AdmobInter = "admob-interstitial-demo";
		sdk.AdmobBanner = "admob-banner-demo";
		sdk.UnityID = "unity-demo";
		AdCallerScript caller = ads.AddComponent<AdCallerScript> ();
		caller.launchAd = true;
		caller.displayBanner = true;
		ads.AddComponent<SetFPS> ();
	}

	/// <summary>Level 1 on foot: the man 40 units ahead, the drop 85 ahead, the car beside the start.</summary>
	static void Level1 ()
	{
		GUISkin skin = Skin ();
		GameObject buttons = Make ("CarButtons");
		GameObject timer = Make ("TimerClass");
		timer.AddComponent<TimerClass> ().timer = 300;
		GUIManager hud = Make ("GUIManager").AddComponent<GUIManager> ();
		hud.guiSkin = skin;
		hud.buttons = buttons;
		hud.timerClass = timer;
		hud.pauseDialogue = Tex ("pause dialog");
		hud.gameOverDialogue = Tex ("game over dialog");
		hud.MissionCompleteDialouge = Tex ("mission complete dialog");

		GameObject character = Make ("Mafia", "Enemy");
		character.AddComponent<Animation> ();
		MovementScript walk = character.AddComponent<MovementScript> ();
		walk.guiSkin = skin;
		// Rects are in GUI coordinates, origin top left, as TouchScreenVal expects.
		walk.touchMove.area = new Rect (40, 440, 240, 240);
		walk.touchMove.padTexture = Tex ("stick pad");
		walk.touchMove.stickTexture = Tex ("stick");
		walk.touchDragRotate.area = new Rect (640, 200, 420, 400);
		// The ragdoll is built 200 units behind the start, away from play.
		character.AddComponent<DieScript> ().dead = Make ("MafiaRagdoll", null, 0, -200);
		GameObject mafiaCamera = Make ("MafiaCamera", "MafiaCamera");
		// Parenting to the character makes the camera follow it.
		mafiaCamera.transform.parent = character.transform;
		mafiaCamera.AddComponent<Collider> ();
		mafiaCamera.AddComponent<Rigidbody> ();
		mafiaCamera.AddComponent<AudioSource> ();
		mafiaCamera.AddComponent<audioEffects> ().talking = new [] { new AudioClip { name = "talk 1" }, new AudioClip { name = "talk 2" } };

		// The car is tagged "Player", the tag Busted looks up, and starts 6 units to the side and
		// 3 behind.
		GameObject car = Make ("PlayerCar", "Player", 6, -3);
		car.AddComponent<AudioSource> ();
		EnteringCollider entering = car.AddComponent<EnteringCollider> ();
		entering.guiSkin = skin;
		entering.buttons = buttons;
		entering.mainScript = Make ("CarControl");
		entering.mainCamera = Make ("CarCamera", "MainCamera");
		Make ("Navigator", "PointerNavigator");
		Make ("InSideCar", "InSideCar").transform.parent = car.transform;
		Make ("CivilCar", "CivilCar", 300, 300);

		// The man and his bag stand 40 units ahead along z; the drop point and its bag are 85
		// ahead.
		Make ("Man", "MagicEffect", 0, 40);
		Make ("Bag", "Bag", 1, 40);
		Make ("PlayerBag", "PlayerBag").transform.parent = character.transform;
		Make ("Drop", "MagicEffectDest", 0, 85);
		Make ("TerroristBag", "TerroristBag", 1, 85);
		Make ("Labels").AddComponent<LabelsScript> ();
		Make ("Ads").AddComponent<AdCallerScript> ().displayBanner = true;
	}
}
