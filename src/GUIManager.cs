/*
 * Runs the in-level overlay. Start resets shared state and audio; OnGUI then draws a pause button
 * while play runs, or a modal dialog when pause, gameOver or missionComplete is set. While a
 * dialog is up, time is frozen through Time.timeScale, and the EnteringCollider, the
 * MovementScript and the on-screen buttons object found at start are disabled. The static flags
 * are shared with other scripts; GameOver sets gameOver after a delay. Each dialog writes a
 * PlayerPrefs flag once, and its buttons reload, advance or return to scene 1 after showing an
 * activity indicator.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.UI;

public class GUIManager : MonoBehaviour
{
	public GUISkin guiSkin;
	
	public Texture pauseDialogue;
	public Texture gameOverDialogue;
	public Texture MissionCompleteDialouge;
	
	/// <summary>
	/// Static, so these values outlive a scene load; Start clears all three so a reloaded level
	/// does not open a dialog at once.
	/// </summary>
	public static bool gameOver;
	public static bool pause;
	public static bool missionComplete;
	
	EnteringCollider entering;
	public GameObject buttons;
	
	MovementScript movement;
	public GameObject timerClass;
	bool oneTime;
		
	/// <summary>
	/// Let each dialog write its PlayerPrefs flag only once; Pause_Ad is re-armed on resume, the
	/// other two only by Start.
	/// </summary>
	bool Pause_Ad = true;
	bool Gameove_Ad = true;
	bool LevelComplete_Ad = true;
	// Use this for initialization
	void Start ()
	{
		Pause_Ad = true;
		Gameove_Ad = true;
		LevelComplete_Ad = true;
		// Each of the three dialog flags starts this scene at 0 and is set to 1 once its dialog
		// first opens.
		PlayerPrefs.SetInt ("Pause", 0);
		PlayerPrefs.SetInt ("GameOver", 0);
		PlayerPrefs.SetInt ("LevelClear", 0);
		

		oneTime = true;
	
		// A missing Sound key reads as 0, so the scene starts muted unless a nonzero value was
		// stored.
		if (PlayerPrefs.GetInt ("Sound") == 0) {
						AudioListener.volume = 0;
				} else {
						AudioListener.volume = 1;
				}
	
		Time.timeScale = 1;
		pause = false;
		missionComplete = false;
		gameOver = false;
	
		// Each lookup assumes one instance exists in the scene, since OnGUI uses both results
		// without checks.
		entering = FindObjectOfType (typeof(EnteringCollider)) as EnteringCollider;

		movement = FindObjectOfType (typeof(MovementScript)) as MovementScript;
		
		// Scene index n from 2 to 11 is logged as Level n-1, e.g. index 5 logs Level 4; other
		// indexes log nothing.
		if (Application.loadedLevel == 2) {
			GoogleAnalyticsV3.instance.LogScreen ("Level 1");
		} else if (Application.loadedLevel == 3) {
			GoogleAnalyticsV3.instance.LogScreen ("Level 2");
		} else if (Application.loadedLevel == 4) {
			GoogleAnalyticsV3.instance.LogScreen ("Level 3");
		} else if (Application.loadedLevel == 5) {
			GoogleAnalyticsV3.instance.LogScreen ("Level 4");
		} else if (Application.loadedLevel == 6) {
			GoogleAnalyticsV3.instance.LogScreen ("Level 5");
		} else if (Application.loadedLevel == 7) {
			GoogleAnalyticsV3.instance.LogScreen ("Level 6");
		} else if (Application.loadedLevel == 8) {
			GoogleAnalyticsV3.instance.LogScreen ("Level 7");
		} else if (Application.loadedLevel == 9) {
			GoogleAnalyticsV3.instance.LogScreen ("Level 8");
		} else if (Application.loadedLevel == 10) {
			GoogleAnalyticsV3.instance.LogScreen ("Level 9");
		} else if (Application.loadedLevel == 11) {
			GoogleAnalyticsV3.instance.LogScreen ("Level 10");
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	void OnGUI ()
	{
		// OnGUI runs several times per frame and GetKeyDown stays true for that frame; once pause
		// is set this test fails, so one press pauses once.
		if (!pause && !gameOver && !missionComplete && Time.timeScale == 1) {
			if (Input.GetKeyDown (KeyCode.Escape) || GUI.Button (new Rect (Screen.width * 0.03f, Screen.height * 0.03f, Screen.width * 0.08f, Screen.height * 0.1f), string.Empty, guiSkin.customStyles [0])) {
				pause = true;
				
				buttons.SetActive (false);
				
				
				entering.enabled = false;
				
				movement.enabled = false;
				
				Time.timeScale = 0;
				
				if (Pause_Ad) {
					Debug.Log ("InPuase");
					PlayerPrefs.SetInt ("Pause", 1);
					Pause_Ad = false;
				}
				
			}
		}
		
		
		if (pause) {
			GUI.DrawTexture (new Rect (Screen.width * 0.2f, Screen.height * 0.135f, Screen.width * 0.6f, Screen.height * 0.765f), pauseDialogue);
			
			if (GUI.Button (new Rect (Screen.width * 0.37f, Screen.height * 0.25f, Screen.width * 0.25f, Screen.height * 0.18f), string.Empty, guiSkin.customStyles [1])) {
				entering.enabled = true;

				Pause_Ad = true;
				pause = false;
				
				Time.timeScale = 1;
				
				// Only one input path comes back: the buttons object when entering.makeChild is
				// false, otherwise the MovementScript.
				if (!entering.makeChild)
					buttons.SetActive (true);
				else
					movement.enabled = true;
			}
			
			
			// Reloading the current scene index runs Start again, which resets the static flags
			// and time scale.
			if (GUI.Button (new Rect (Screen.width * 0.37f, Screen.height * 0.46f, Screen.width * 0.25f, Screen.height * 0.18f), string.Empty, guiSkin.customStyles [2])) {
				Load ();
				
				Application.LoadLevel (Application.loadedLevel);
				
				GoogleAnalyticsV3.instance.LogEvent ("Crime Game", "Game Paused", "Restart", 1);
			}
			
			
			if (GUI.Button (new Rect (Screen.width * 0.37f, Screen.height * 0.69f, Screen.width * 0.25f, Screen.height * 0.18f), string.Empty, guiSkin.customStyles [3])) {
				Load ();
				
				Application.LoadLevel (1);
				
				GoogleAnalyticsV3.instance.LogEvent ("Crime Game", "Game Paused", "Menu", 1);
			}
			
		}
		
		// These steps repeat on every OnGUI call while gameOver stays set; only the PlayerPrefs
		// write is limited to once.
		if (gameOver) {
			if (Gameove_Ad) {
				PlayerPrefs.SetInt ("GameOver", 1);
				Gameove_Ad = false;
			}
			Time.timeScale = 0;
			
			GUI.DrawTexture (new Rect (Screen.width * 0.2f, Screen.height * 0.135f, Screen.width * 0.6f,   Screen.height * 0.765f), gameOverDialogue);
			
			timerClass.SetActive (false);
			
			buttons.SetActive (false);
			
			entering.enabled = false;
			
			if (!DieScript.gameOver)
				movement.enabled = false;
			
			if (GUI.Button (new Rect (Screen.width * 0.37f, Screen.height * 0.25f, Screen.width * 0.25f, Screen.height * 0.18f), string.Empty, guiSkin.customStyles [2])) {
				Load ();
				
				Application.LoadLevel (Application.loadedLevel);
				
				Debug.Log ("Restart Button");
				
				GoogleAnalyticsV3.instance.LogEvent ("Crime Game", "Game Over", "Restart", 1);
			}
			
			
			if (GUI.Button (new Rect (Screen.width * 0.37f, Screen.height * 0.52f, Screen.width * 0.25f, Screen.height * 0.18f), string.Empty, guiSkin.customStyles [3])) {
				Application.LoadLevel (1);
				
				Load ();
				
				GoogleAnalyticsV3.instance.LogEvent ("Crime Game", "Game Over", "Menu", 1);
			}
			
			
		}
		
		
		if (missionComplete) {
			if (LevelComplete_Ad) {
				PlayerPrefs.SetInt ("LevelClear", 1);
				LevelComplete_Ad = false;
			}
			Time.timeScale = 0;
			
			// Audio stays muted until the next scene's Start reapplies the Sound preference.
			AudioListener.volume = 0;
			
			if (timerClass.activeInHierarchy)
					timerClass.SetActive (false);
			
			buttons.SetActive (false);	
			
			entering.enabled = false;
			
			movement.enabled = false;
			
			GUI.DrawTexture (new Rect (Screen.width * 0.2f, Screen.height * 0.135f, Screen.width * 0.6f,   Screen.height * 0.765f), MissionCompleteDialouge);
			
			// In the scene named Level20 no Next button is drawn, leaving only Menu; oneTime keeps
			// the log to one line.
			if (Application.loadedLevelName == "Level20") {
				if (oneTime) {
					Debug.Log ("Show Nothing");
					oneTime = false;
				}
			} else
			if (GUI.Button (new Rect (Screen.width * 0.37f, Screen.height * 0.25f, Screen.width * 0.25f, Screen.height * 0.18f), string.Empty, guiSkin.customStyles [4])) {
				// Counts a finished level, then loads the next build index, e.g. index 4 loads 5.
				PlayerPrefs.SetInt ("LevelIsDone", PlayerPrefs.GetInt ("LevelIsDone") + 1);	
				
				Application.LoadLevel (Application.loadedLevel + 1);
				
				Load ();
				
				GoogleAnalyticsV3.instance.LogEvent ("Crime Game", "Level Cleared", "Next", 1);
			}
			
			
			if (GUI.Button (new Rect (Screen.width * 0.37f, Screen.height * 0.52f, Screen.width * 0.25f, Screen.height * 0.18f), string.Empty, guiSkin.customStyles [3])) {
				Load ();
				
				Application.LoadLevel (1);
				
				GoogleAnalyticsV3.instance.LogEvent ("Crime Game", "Level Cleared", "Menu", 1);
			}
			
			
		}
	}
	
	/// <summary>
	/// Shows the large handheld activity indicator; every restart, menu and next button calls it.
	/// </summary>
	private void Load ()
	{
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator ();
	}
}
