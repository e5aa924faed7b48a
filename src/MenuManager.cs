/*
 * Runs the main menu scene as an immediate-mode GUI whose screen is chosen each pass by the flags
 * isMenu, isLevels, isSettings and isExit, checked in that order. Buttons only flip these flags,
 * change PlayerPrefs and audio volume, open links or load scenes, so the new screen appears on the
 * next OnGUI pass. The level screen reads the PlayerPrefs key LevelIsDone to decide which level
 * buttons are live and which show a locked texture. Starting a level requests the scene and then
 * starts the Android activity spinner through Load.
 */
using UnityEngine;

public class MenuManager : MonoBehaviour {


	/// <summary>
	/// Every button has empty text, so its whole look comes from an entry in this skin's
	/// customStyles, indexed 0 to 22 below; the list needs at least 23 entries before the exit
	/// screen's Rate Us button can draw.
	/// </summary>
	public GUISkin menuSkin;
	public GameObject musicObject;
	public Texture background;
	public Texture mainMenuTex;
	public Texture levelsTex;
	public Texture settingsTex;
	public Texture exitTex;
	public Texture lockedTex;
	/// <summary>
	/// Each of these is drawn in a level button's place while that level is still locked.
	/// </summary>
	public Texture level2Locked;
	public Texture level3Locked;
	public Texture level4Locked;
	public Texture level5Locked;
	public Texture level6Locked;
	public Texture level7Locked;
	public Texture level8Locked;
	public Texture level9Locked;
	public Texture level10Locked;
	/// <summary>
	/// Opened by the top-left button on the main menu.
	/// </summary>
	public string moreAppLink;
	public string shareLink;
	/// <summary>
	/// Appended to the Play Store details URL behind the Rate Us button.
	/// </summary>
	public string bundleIDreview;

	/// <summary>
	/// Static, so its value is shared by all instances and outlives this object; Start sets it to
	/// true.
	/// </summary>
	public static bool isMenu;
	bool isSettings;
	bool isLevels;
	bool isExit;
	bool lockstatus;
	public GUISkin leaderguiSkin;

	// Use this for initialization
	void Start () {
		// Starts an analytics session and records the menu screen view before anything else is
		// logged.
		GoogleAnalyticsV3.instance.StartSession ();
		GoogleAnalyticsV3.instance.LogScreen ("Main Menu");
		// Sound is written as 1 before being read, so the menu always opens with audio on and the
		// check below always takes the volume 1 branch.
		PlayerPrefs.SetInt ("Sound", 1);
		// timeScale persists across scene loads, so resetting it here undoes any earlier scaling.
		Time.timeScale = 1;
		isMenu = true;
		isSettings = false;
		isLevels = false;
		isExit = false;
		lockstatus = false;
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			AudioListener.volume = 1;
		} else if (PlayerPrefs.GetInt ("Sound") == 0) {
			AudioListener.volume = 0;
		}
	}

	void Update () {
		// Unity reports the Android back key as Escape, so back logs an exit event and quits the
		// app.
		if(Input.GetKeyDown(KeyCode.Escape)){
			GoogleAnalyticsV3.instance.LogEvent("Crime Game", "Main Menu", "Exit", 1);
			Application.Quit();
		}
	}

	/// <summary>
	/// OnGUI can run several times a frame, once per GUI event, and GUI.Button returns true only on
	/// the event where the click lands, so each flag change shows on the next pass.
	/// </summary>
	void OnGUI () {

		//All Buttons in Main Menu
		GUI.DrawTexture (new Rect (0f, 0f, Screen.width, Screen.height), background);
		if (isMenu) 
		{
			//Levels
			if (GUI.Button (new Rect (Screen.width * 0.80f , Screen.height * 0.87f, Screen.width * 0.2f, Screen.height * 0.12f),string.Empty,menuSkin.customStyles [0])) 
			{
				isLevels = true;
				isMenu = false;
			}
			// The stored Sound value picks the toggle's style and volume on every pass, and a
			// click flips both; any value other than 0 or 1 draws no toggle.
			if (PlayerPrefs.GetInt ("Sound") == 0) {
				AudioListener.volume = 0;
				if (GUI.Button (new Rect (Screen.width * 0f, Screen.height * 0.87f, Screen.width * 0.2f, Screen.height * 0.12f),string.Empty,menuSkin.customStyles [1])) {
					PlayerPrefs.SetInt ("Sound", 1);
					AudioListener.volume = 1;
				}
			}else if (PlayerPrefs.GetInt ("Sound") == 1) {
				AudioListener.volume = 1;
				if (GUI.Button (new Rect (Screen.width * 0f, Screen.height * 0.87f, Screen.width * 0.2f, Screen.height * 0.12f), string.Empty,menuSkin.customStyles [2])) {
					PlayerPrefs.SetInt ("Sound", 0);
					AudioListener.volume = 0;
				}
			}
			if (GUI.Button (new Rect (Screen.width * 0f, Screen.height * 0f, Screen.width * 0.2f, Screen.height * 0.12f), string.Empty,menuSkin.customStyles [3])) {
				Application.OpenURL(moreAppLink);
				GoogleAnalyticsV3.instance.LogEvent("Crime Game", "Menu Main", "More apps", 1);
			}

		}
		//All Buttons in Levels
		else if (isLevels) 
		{
			// A full-screen panel drawn over the background; the level buttons sit on top of it.
			GUI.DrawTexture (new Rect (Screen.width * 0f, Screen.height * 0f, Screen.width * 1f, Screen.height * 1f), levelsTex);

			// Level one is always available; each level loads the scene whose build index is one
			// higher than the level number.
			if (GUI.Button (new Rect (Screen.width * 0.18f , Screen.height * 0.2f, Screen.width * 0.2f, Screen.height * 0.1f), string.Empty ,menuSkin.customStyles [5])) 
			{
				Application.LoadLevel (2);
				Load ();
			}
			// GetInt returns 0 for a missing key, so level two opens from the start; level n from
			// three up needs LevelIsDone of at least n-1. For example, a value of 4 opens levels
			// one to five and shows locks on six to ten, and a value of 1 opens only levels one
			// and two.
			if (PlayerPrefs.GetInt ("LevelIsDone") >= 0) {
				if (GUI.Button (new Rect (Screen.width * 0.18f , Screen.height * 0.325f, Screen.width * 0.2f, Screen.height * 0.1f), string.Empty ,menuSkin.customStyles [6])) 
				{
					Application.LoadLevel (3);
					Load ();
				}
			} else {
				// The locked texture fills the button's rect, so the grid keeps its layout.
				GUI.DrawTexture (new Rect (Screen.width * 0.18f , Screen.height * 0.325f, Screen.width * 0.2f, Screen.height * 0.1f), level2Locked);
			}
			if (PlayerPrefs.GetInt ("LevelIsDone") >= 2) {
				if (GUI.Button (new Rect (Screen.width * 0.18f , Screen.height * 0.45f, Screen.width * 0.2f, Screen.height * 0.1f), string.Empty ,menuSkin.customStyles [7])) 
				{
					Application.LoadLevel (4);
					Load ();
				}
			} else {
				GUI.DrawTexture (new Rect (Screen.width * 0.18f , Screen.height * 0.45f, Screen.width * 0.2f, Screen.height * 0.1f), level3Locked);
			}
			if (PlayerPrefs.GetInt ("LevelIsDone") >= 3) {
				if (GUI.Button (new Rect (Screen.width * 0.18f , Screen.height * 0.575f, Screen.width * 0.2f, Screen.height * 0.1f), string.Empty ,menuSkin.customStyles [8])) 
				{
					Application.LoadLevel (5);
					Load ();
				}
			} else {
				GUI.DrawTexture (new Rect (Screen.width * 0.18f , Screen.height * 0.575f, Screen.width * 0.2f, Screen.height * 0.1f), level4Locked);
			}
			if (PlayerPrefs.GetInt ("LevelIsDone") >= 4) {
				if (GUI.Button (new Rect (Screen.width * 0.18f , Screen.height * 0.7f, Screen.width * 0.2f, Screen.height * 0.1f), string.Empty ,menuSkin.customStyles [9])) 
				{
					Application.LoadLevel (6);
					Load ();
				}
			} else {
				GUI.DrawTexture (new Rect (Screen.width * 0.18f , Screen.height * 0.7f, Screen.width * 0.2f, Screen.height * 0.1f), level5Locked);
			}
			if (PlayerPrefs.GetInt ("LevelIsDone") >= 5) {
				// Levels six to ten form a second column at x 0.62 and use the same row heights as
				// the first.
				if (GUI.Button (new Rect (Screen.width * 0.62f , Screen.height * 0.2f, Screen.width * 0.2f, Screen.height * 0.1f), string.Empty ,menuSkin.customStyles [10])) 
				{
					Application.LoadLevel (7);
					Load ();
				}
			} else {
				GUI.DrawTexture (new Rect (Screen.width * 0.62f , Screen.height * 0.2f, Screen.width * 0.2f, Screen.height * 0.1f), level6Locked);
			}
			if (PlayerPrefs.GetInt ("LevelIsDone") >= 6) {
				if (GUI.Button (new Rect (Screen.width * 0.62f , Screen.height * 0.325f, Screen.width * 0.2f, Screen.height * 0.1f), string.Empty ,menuSkin.customStyles [11])) 
				{
					Application.LoadLevel (8);
					Load ();
				}
			} else {
				GUI.DrawTexture (new Rect (Screen.width * 0.62f , Screen.height * 0.325f, Screen.width * 0.2f, Screen.height * 0.1f), level7Locked);
			}
			if (PlayerPrefs.GetInt ("LevelIsDone") >= 7) {
				if (GUI.Button (new Rect (Screen.width * 0.62f , Screen.height * 0.45f, Screen.width * 0.2f, Screen.height * 0.1f), string.Empty ,menuSkin.customStyles [12])) 
				{
					Application.LoadLevel (9);
					Load ();
				}
			} else {
				GUI.DrawTexture (new Rect (Screen.width * 0.62f , Screen.height * 0.45f, Screen.width * 0.2f, Screen.height * 0.1f), level8Locked);
			}
			if (PlayerPrefs.GetInt ("LevelIsDone") >= 8) {
				if (GUI.Button (new Rect (Screen.width * 0.62f , Screen.height * 0.575f, Screen.width * 0.2f, Screen.height * 0.1f), string.Empty ,menuSkin.customStyles [13])) 
				{
					Application.LoadLevel (10);
					Load ();
				}
			} else {
				GUI.DrawTexture (new Rect (Screen.width * 0.62f , Screen.height * 0.575f, Screen.width * 0.2f, Screen.height * 0.1f), level9Locked);
			}
			if (PlayerPrefs.GetInt ("LevelIsDone") >= 9) {
				if (GUI.Button (new Rect (Screen.width * 0.62f , Screen.height * 0.7f, Screen.width * 0.2f, Screen.height * 0.1f), string.Empty ,menuSkin.customStyles [14])) 
				{
					Application.LoadLevel (11);
					Load ();
				}
			} else {
				GUI.DrawTexture (new Rect (Screen.width * 0.62f , Screen.height * 0.7f, Screen.width * 0.2f, Screen.height * 0.1f), level10Locked);
			}
			
			//Back
			if (GUI.Button (new Rect (Screen.width * 0f, Screen.height * 0f, Screen.width * 0.2f, Screen.height * 0.12f), string.Empty,menuSkin.customStyles [15])) {
				// Back also clears lockstatus, so the lock notice is gone when the level screen
				// opens again.
				isLevels = false;
				lockstatus = false;
				isMenu = true;
			}
			// Drawn over the right column for as long as lockstatus stays true.
			if (lockstatus) {
				GUI.DrawTexture (new Rect (Screen.width * 0.675f, Screen.height * 0.25f, Screen.width * 0.16f, Screen.height * 0.08f), lockedTex);
			}
		}
		//All Buttons in Settings
		else if (isSettings) {
			
			// Panel for the settings screen; its buttons reuse style indices that the level screen
			// also uses.
			GUI.DrawTexture (new Rect (Screen.width * 0.275f,Screen.height * 0.125f, Screen.width * 0.4f, Screen.height * 0.7f), settingsTex);
			
			//Music on/off
			if (PlayerPrefs.GetInt ("Music") == 0) {
				// A Music value of 0 goes with musicObject active and 1 with it inactive; each
				// click switches both.
				if (GUI.Button (new Rect (Screen.width * 0.38f , Screen.height * 0.3f, Screen.width * 0.2f, Screen.height * 0.1f), string.Empty ,menuSkin.customStyles [14])) {
					PlayerPrefs.SetInt ("Music", 1);
					musicObject.SetActive (false);
				}
			} else if (PlayerPrefs.GetInt ("Music") == 1) {
				if (GUI.Button (new Rect (Screen.width * 0.38f , Screen.height * 0.3f, Screen.width * 0.2f, Screen.height * 0.1f), string.Empty ,menuSkin.customStyles [13])) {
					PlayerPrefs.SetInt ("Music", 0);
					musicObject.SetActive (true);
				}
			}

			//Sound on/off
			if (PlayerPrefs.GetInt ("Sound") == 0) {
				// This toggle writes only the preference; the volume follows once the main menu
				// toggle reads Sound again.
				if (GUI.Button (new Rect (Screen.width * 0.38f , Screen.height * 0.475f, Screen.width * 0.2f, Screen.height * 0.1f), string.Empty ,menuSkin.customStyles [15])) {
					PlayerPrefs.SetInt ("Sound", 1);
				}
			} else if (PlayerPrefs.GetInt ("Sound") == 1) {
				if (GUI.Button (new Rect (Screen.width * 0.38f , Screen.height * 0.475f, Screen.width * 0.2f, Screen.height * 0.1f), string.Empty ,menuSkin.customStyles [16])) {
					PlayerPrefs.SetInt ("Sound", 0);
				}
			}

			//Back
			if (GUI.Button (new Rect (Screen.width * 0.38f , Screen.height * 0.65f, Screen.width * 0.2f, Screen.height * 0.1f), string.Empty ,menuSkin.customStyles [10])) {

				isSettings = false;
				isMenu = true;
			}
		} 
		//All Buttons in Exit
		else if (isExit) {
			
			GUI.DrawTexture (new Rect (Screen.width * 0.275f ,Screen.height * 0.125f, Screen.width * 0.4f, Screen.height * 0.7f), exitTex);
			
			//Yes
			if (GUI.Button (new Rect (Screen.width * 0.38f , Screen.height * 0.3f, Screen.width * 0.2f, Screen.height * 0.1f), string.Empty ,menuSkin.customStyles [11])) {
				Application.Quit ();
			}

			//No
			if (GUI.Button (new Rect (Screen.width * 0.38f , Screen.height * 0.475f, Screen.width * 0.2f, Screen.height * 0.1f), string.Empty ,menuSkin.customStyles [12])) {
				isExit = false;
				isMenu = true;
			}

			//Rate Us
			if (GUI.Button (new Rect (Screen.width * 0.38f , Screen.height * 0.65f, Screen.width * 0.2f, Screen.height * 0.1f), string.Empty ,menuSkin.customStyles [22])) {
				Application.OpenURL("https://play.google.com/store/apps/details?id=" + bundleIDreview);
				GoogleAnalyticsV3.instance.LogEvent("Crime Game", "Exit", "Rate US", 1);
			}
		}
	}
	/// <summary>
	/// Takes no parameters, so it can be scheduled by name with Invoke.
	/// </summary>
	void LockFalse(){
		lockstatus = false;
	}
	/// <summary>
	/// The style applies to the next spinner start, so it is set before StartActivityIndicator is
	/// called.
	/// </summary>
	void Load()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
	}
}
