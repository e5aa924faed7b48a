/*
 * Runs a hit-and-escape level's prompts and phase changes from distances measured in OnGUI. Start
 * recolors the Sports-tagged car, caches scene objects and hides the timer and destination marker.
 * In the first phase, while the static oneTime is true, the mafia object reaching the magicEffect
 * marker with makeChild false starts the timer and distance measuring. Update then sets
 * activateFinalPoint once the timer falls below zero. That switches OnGUI from the escape prompt
 * to the return-to-destination phase, which ends in GUIManager.missionComplete and a delayed
 * LevelComplete.
 */
using UnityEngine;

public class LabelsScript10 : MonoBehaviour
{
	EnteringCollider enteringCollider;
	public GameObject magicEffect;
	
	GameObject player;
	float distance;
	GameObject magicEffectDist;
	/// <summary>
	/// Public and static, so all instances share it and other classes can change the phase.
	/// </summary>
	public static bool oneTime;
	public AudioClip swear;
	public GameObject mafia;
	GameObject audioEffects;
	
	
	public GUIStyle guiStyle;
	EnteringCollider entering;
	GameObject cameraComplete;
	public GameObject blast;
	public GameObject smoke;
	
	MovementScript movement;
	
	GameObject policeCarFront;
	public GameObject timerClass;
	
	TimerClass timerCheck;
	bool activateFinalPoint;
	public GameObject navigator;
	public GameObject playerCar;
	
	InstantiatePoliceCar instantiateCar;
	
	Busted bustedPlayer;
	public GameObject CameraRotate;
	public GameObject playerAnimate;
	public GameObject bombPlantingPoint;
	float distance4;
	public GameObject MafiaRagdoll;
	DieScript dieMafia;
	GameObject sports;
	public GameObject carStartingPoint;
	public Material changeColor;
	GameObject truck;
	float distanceTruck;
	bool oneTimeTruck;
	bool blowit;
	public GameObject blowPoint;
	GameObject policeCar;

	
	// Use this for initialization
	void Start ()
	{
		sports = GameObject.FindGameObjectWithTag("Sports");
		// Renderer.materials returns a copy of the array, so the new material in slot 1 only takes
		// effect when the array is assigned back.
		Material[] mat = sports.renderer.materials;
		blowit = false;
		policeCar = GameObject.FindGameObjectWithTag ("PoliceCar");
		
		mat [1] = changeColor;
		sports.renderer.materials = mat;
		
		MeasuringDistance.startMeasuring = false;
		timerClass.SetActive(false);
		oneTime = true;
		truck = GameObject.FindGameObjectWithTag ("Truck");
		dieMafia = FindObjectOfType (typeof(DieScript)) as DieScript;
		activateFinalPoint = false;
		oneTimeTruck = true;
		// Overrides any Inspector value with the object this script is on.
		playerCar = gameObject;
		timerClass.SetActive(false);
		
		timerCheck = FindObjectOfType (typeof(TimerClass)) as TimerClass;
		enteringCollider = FindObjectOfType (typeof(EnteringCollider)) as EnteringCollider;
		player = GameObject.FindGameObjectWithTag ("Enemy");
		entering = FindObjectOfType (typeof(EnteringCollider)) as EnteringCollider;
		magicEffectDist = GameObject.FindGameObjectWithTag ("MagicEffectDest");
		movement = FindObjectOfType (typeof(MovementScript)) as MovementScript;
		
		magicEffectDist.SetActive (false);
		oneTime = true;
		audioEffects = GameObject.FindGameObjectWithTag ("MafiaCamera");
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(!DieScript.gameOver)
		{
			// The timer only counts as expired while its object is active, which the first phase
			// arranges.
			if (timerClass.activeInHierarchy && timerClass.GetComponent<TimerClass>().timer < 0) {
				activateFinalPoint = true;
			}
		}
	}
	void LevelComplete ()
	{
		if (cameraComplete != null) {
			cameraComplete.SetActive (false);
		}
		entering.Level2Complete ();
	}
	
	
	/// <summary>
	/// Moves and turns this object to match carStartingPoint's position and rotation.
	/// </summary>
	void ChangePositionofCar ()
	{
		transform.position = carStartingPoint.transform.position;
		transform.rotation = carStartingPoint.transform.rotation;
	}
	
	void GameOver ()
	{
		GUIManager.gameOver = true;
	}
	
	
	void OnGUI ()
	{
		if(!DieScript.gameOver)
		{
			guiStyle.fontSize = 50;
			guiStyle.normal.textColor = Color.white;
			if (oneTime) {
				// Phase one measures the marker against mafia, not against the Enemy-tagged object
				// used in the final phase.
				distance = Vector3.Distance (magicEffect.transform.position, mafia.transform.position);
				
				// For example, with makeChild false and the two 12 units apart, the marker and
				// navigator are hidden and the timer starts. activateFinalPoint is cleared, so the
				// escape prompt shows until the timer expires.
				if (!enteringCollider.makeChild && distance < 13) {
					magicEffect.SetActive (false);
					timerClass.SetActive (true);
					navigator.SetActive (false);
					MeasuringDistance.startMeasuring = true;
					activateFinalPoint = false;
					PlayerPrefs.SetInt ("Counter", 1);
					oneTime = false;
				}
				
				if (distance > 30) {
					if (enteringCollider.makeChild) {
						GUI.Label (new Rect (Screen.width * 0.29f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f), 
						           "Get into the Car and\nKill the Gangster's Daughter", guiStyle);
					} else {
						GUI.Label (new Rect (Screen.width * 0.31f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f),
						           "Reach the Target", guiStyle);
					}
				} else {
					if (!enteringCollider.makeChild) {
						
						GUI.Label (new Rect (Screen.width * 0.27f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f),
						           "Kill her with the Car", guiStyle);
					} else {
						GUI.Label (new Rect (Screen.width * 0.42f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f),
						           "Get in the Car", guiStyle);
					}
				}
			} else {
				if (!activateFinalPoint) {
					GUI.Label (new Rect (Screen.width * 0.36f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f),
					                       "Cops are after You\nLose them!", guiStyle);
				} else {
					// Counter is rewritten, and the marker and navigator are re-enabled, on every
					// GUI call in this phase.
					PlayerPrefs.SetInt ("Counter", 2);
					Debug.Log ("Im here");
					magicEffectDist.SetActive (true);
					distance = Vector3.Distance (magicEffectDist.transform.position, player.transform.position);
					
					navigator.SetActive (true);
					magicEffectDist.SetActive (true);
					if (!enteringCollider.makeChild) {
						// Coming within 13 units with makeChild false stops movement, flags the
						// mission complete and returns oneTime to true, with LevelComplete queued
						// after 5 seconds.
						if (distance < 13) {
							entering.stopMovement = true;
							GUIManager.missionComplete = true;
							
							movement.enabled = false;
							oneTime = true;
							Invoke ("LevelComplete", 5f);
						}
					} else {
						magicEffectDist.SetActive (true);
					}
					if (distance > 30) {
						if (enteringCollider.makeChild) {
							GUI.Label (new Rect (Screen.width * 0.43f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f), 
							           "Get into the Car", guiStyle);
						} else {
							GUI.Label (new Rect (Screen.width * 0.28f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f),
							           "Mission Complete!!\nMove Back to Your Place", guiStyle);
						}
					} else {
						if (!enteringCollider.makeChild) {
							// Under 5 units the game clock is frozen; at 4 units, for example, the
							// 13-unit completion block above has already run in the same call.
							if (distance < 5) {
								Time.timeScale = 0;
							}
							GUI.Label (new Rect (Screen.width * 0.37f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f),
							           "Move to the Target", guiStyle);
						} else {
							GUI.Label (new Rect (Screen.width * 0.42f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f),
							           "Get Into The Car", guiStyle);
						}
					}
				}
			}
		}
	}
}
