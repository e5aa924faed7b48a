/*
 * Drives the on-screen mission text and phase changes for a chase level, reading positions on
 * every OnGUI call. Start caches scene objects by tag and type, and Update halts the game clock
 * once the active timer runs below zero. OnGUI has three phases. While oneTime is true, the
 * Enemy-tagged object must reach the magicEffect marker. After that, the distance from this object
 * to the ChaseCar-tagged car decides the warnings and failure. Once RecoverNavigator sets the
 * static activateFinalPoint, the destination marker and navigator appear and completion is
 * scheduled.
 */
using UnityEngine;

public class LabelsScipt6 : MonoBehaviour
{
	EnteringCollider enteringCollider;
	public GameObject magicEffect;

	GameObject player;
	float distance;
	GameObject magicEffectDist;
	bool oneTime;
	public AudioClip swear;
	public GameObject mafia;
	GameObject audioEffects;


	public GUIStyle guiStyle;
	EnteringCollider entering;
	GameObject cameraComplete;

	MovementScript movement;

	GameObject policeCarFront;
	public GameObject timerClass;

	TimerClass timerCheck;
	/// <summary>
	/// Static, so every instance shares it; Start clears it and RecoverNavigator sets it, which
	/// moves OnGUI into its final phase.
	/// </summary>
	public static bool activateFinalPoint;
	public GameObject navigator;
	GameObject playerCar;

	InstantiatePoliceCar instantiateCar;

	Busted bustedPlayer;
	float distance4;
	public GameObject MafiaRagdoll;
	DieScript dieMafia;
	GameObject CarToChase;
	LabelsScipt6 labelScript;
	float distanceChase;
	/// <summary>
	/// Set once the chase car comes within 18 units, and only Start clears it, so the failure
	/// labels stay up from then on.
	/// </summary>
	bool gameOver;

	// Use this for initialization
	void Start ()
	{
		gameOver = false;
		CarToChase = GameObject.FindGameObjectWithTag ("ChaseCar");
		oneTime = true;
		dieMafia = FindObjectOfType (typeof(DieScript)) as DieScript;

		activateFinalPoint = false;
		playerCar = GameObject.FindGameObjectWithTag ("Player");

		// Replaces the Inspector value with a lookup by name; GameObject.Find only returns active
		// objects, so the timer object must be active when the scene starts.
		timerClass = GameObject.Find ("TimerClass");
		timerClass.SetActive (true);
		timerCheck = FindObjectOfType (typeof(TimerClass)) as TimerClass;
		enteringCollider = FindObjectOfType (typeof(EnteringCollider)) as EnteringCollider;
		player = GameObject.FindGameObjectWithTag ("Enemy");
		entering = FindObjectOfType (typeof(EnteringCollider)) as EnteringCollider;
		magicEffectDist = GameObject.FindGameObjectWithTag ("MagicEffectDest");
		movement = FindObjectOfType (typeof(MovementScript)) as MovementScript;

		// The destination marker is found by tag before it is hidden, because tag lookup skips
		// inactive objects.
		magicEffectDist.SetActive (false);
		oneTime = true;
		audioEffects = GameObject.FindGameObjectWithTag ("MafiaCamera");
	}

	void GameOver ()
	{
		GUIManager.gameOver = true;
	}

	/// <summary>
	/// Runs 10 seconds after RecoverPlayer. It opens the final phase and calls DiePlayer when the
	/// distance4 value last computed in OnGUI is under 15 units; for example, 12 triggers it and 15
	/// does not.
	/// </summary>
	void RecoverNavigator ()
	{
		activateFinalPoint = true;
		Debug.Log (distance4);
		if (distance4 < 15) {
			dieMafia.DiePlayer ();
		}
	}

	void RecoverPlayer ()
	{
		mafia.SetActive (true);
		Invoke ("RecoverNavigator", 10f);

	}

	// Update is called once per frame
	void Update ()
	{
		// A timeScale of 0 freezes scaled time, including pending Invoke delays; this check stops
		// once the first phase deactivates the timer object.
		if (timerClass.activeInHierarchy && timerClass.GetComponent<TimerClass>().timer < 0) {
			Time.timeScale = 0;
		}
		
	}

	void LevelComplete ()
	{
		cameraComplete.SetActive (false);
		entering.Level2Complete ();
	}

	void TurnOffMagic ()
	{
		magicEffect.SetActive (false);
	}

	void LevelComplete3 ()
	{
		GUIManager.missionComplete = true;
		
	}

	void OnGUI ()
	{
		if (!DieScript.gameOver) {
			distance4 = Vector3.Distance (magicEffect.transform.position, mafia.transform.position);
			
			
			guiStyle.fontSize = 50;
			guiStyle.normal.textColor = Color.white;
			if (oneTime) {
				distance = Vector3.Distance (magicEffect.transform.position, player.transform.position);

				// First phase ends when makeChild is false and the Enemy is within 8 units: the
				// marker is hidden after 5 seconds, the timer object is deactivated, Counter is
				// set to 1, and oneTime sends OnGUI to the chase branch.
				if (!enteringCollider.makeChild && distance < 8) {
					Invoke ("TurnOffMagic", 5f);
					timerClass.SetActive (false);
					PlayerPrefs.SetInt ("Counter", 1);

					oneTime = false;
				}

				if (distance > 30) {
					if (enteringCollider.makeChild) {
						GUI.Label (new Rect (Screen.width * 0.38f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f), 
			                           "Get In to the Car", guiStyle);
					} else {
						GUI.Label (new Rect (Screen.width * 0.16f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f),
						           "Reach the car before Politician Leaves!", guiStyle);
					}
				} else {
					if (!enteringCollider.makeChild) {
						
						GUI.Label (new Rect (Screen.width * 0.28f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f),
						           "Move the Car in to the Target", guiStyle);
					} else {
						GUI.Label (new Rect (Screen.width * 0.4f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f),
						           "Get In to The Car", guiStyle);
					}
				}
			} else {
				if (!activateFinalPoint) {
					// The distance from this object to the chase car picks the bands below; the
					// boundary values 18, 30, 80 and 110 match no band and show no label.
					distanceChase = Vector3.Distance (transform.position, CarToChase.transform.position);
					
					// OnGUI can run several times per frame, so while gameOver holds, GameOver is
					// scheduled again on each pass; the first one to fire sets the GUIManager
					// flag.
					if (gameOver) {
						GUI.Label (new Rect (Screen.width * 0.3f, Screen.height * 0.1f, Screen.width * 0.3f, Screen.height * 0.1f),
						           "Politician Knows Ur Chasing Him", guiStyle);
						GUI.Label (new Rect (Screen.width * 0.3f, Screen.height * 0.2f, Screen.width * 0.3f, Screen.height * 0.1f),
						           "GameOver", guiStyle);
						Invoke ("GameOver", 3f);
						
					}
					// This is checked after the failure labels, so they appear from the next GUI
					// call; for example, 17 units sets the flag, while 25 shows the close warning
					// instead.
					if (distanceChase < 18) {
						gameOver = true;
					}


					if (!gameOver) {
						if (distanceChase < 30 && distanceChase > 18) {
							if (!gameOver) {
								GUI.Label (new Rect (Screen.width * 0.3f, Screen.height * 0.1f, Screen.width * 0.3f, Screen.height * 0.1f),
								           "U are Getting Close BackOff", guiStyle);
							}
						} else if (distanceChase > 30 && distanceChase < 80) {
							if (!gameOver) {
								GUI.Label (new Rect (Screen.width * 0.13f, Screen.height * 0.1f, Screen.width * 0.3f, Screen.height * 0.1f),
								           "Follow the Car but Don't Get too Close", guiStyle);
							}
						}
					}






					// For example, 95 units shows the losing warning, and 120 shows the lost
					// message and schedules GameOver in 3 seconds.
					if (distanceChase > 80 && distanceChase < 110) {
						
						if (!gameOver) {
							GUI.Label (new Rect (Screen.width * 0.35f, Screen.height * 0.1f, Screen.width * 0.3f, Screen.height * 0.1f),
							           "You are Losing him", guiStyle);
						}
					} else if (distanceChase > 110) {
						if (!gameOver) {
							GUI.Label (new Rect (Screen.width * 0.35f, Screen.height * 0.1f, Screen.width * 0.3f, Screen.height * 0.1f),
							           "You've Lost him", guiStyle);
							Invoke ("GameOver", 3f);
						}
					}
				}

				// In the final phase the navigator and destination marker are enabled on every
				// call, and LevelComplete3 is queued after 3 seconds whenever makeChild is false.
				if (activateFinalPoint) {
					distance = Vector3.Distance (magicEffectDist.transform.position, player.transform.position);

					navigator.SetActive (true);
					magicEffectDist.SetActive (true);
					if (!enteringCollider.makeChild) {
						Invoke ("LevelComplete3", 3f);
						GUI.Label (new Rect (Screen.width * 0.27f, Screen.height * 0.1f, Screen.width * 0.3f, Screen.height * 0.1f),
						           "Chase Complete! You've Spotted\nthe Politician's Building ", guiStyle);
					}
				}
			}
		}
	}
}
