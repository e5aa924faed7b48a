/*
 * Guides an escape mission with on-screen labels. The player gets back into the car, drives to a
 * paint shop where the car is held still and recoloured, and then drives to a destination marker.
 * OnGUI measures distances each call and advances the stage through oneTime, moveCar, stoptheCar
 * and activateFinalPoint. Delayed Invoke calls to ShowLoad and StartMoving end the loading icon
 * and the paint-shop hold. Update and DieScript.gameOver end the mission from outside the label
 * flow.
 */
using UnityEngine;
using UnityEngine.UI;

public class LabelsScript8 : MonoBehaviour
{
	private EnteringCollider enteringCollider;
	public GameObject magicEffect;
	private GameObject player;
	private float distance;
	private GameObject magicEffectDist;
	private bool oneTime;
	public AudioClip swear;
	public GameObject mafia;
	private GameObject audioEffects;
	public GUIStyle guiStyle;
	private EnteringCollider entering;
	private GameObject cameraComplete;
	private MovementScript movement;
	private GameObject policeCarFront;
	public GameObject timerClass;
	private TimerClass timerCheck;
	/// <summary>
	/// This field is static and shared. It is set only by StartMoving, and it moves OnGUI from the
	/// paint-shop step to the final drive.
	/// </summary>
	public static bool activateFinalPoint;
	public GameObject navigator;
	private GameObject playerCar;
	private InstantiatePoliceCar instantiateCar;
	private Busted bustedPlayer;
	private float distance4;
	public GameObject MafiaRagdoll;
	private DieScript dieMafia;
	private GameObject CarToChase;
	private LabelsScipt6 labelScript;
	private float distanceChase;
	public GameObject magic3;
	public GameObject saddam;
	private bool gameOver;
	public GameObject playerAnimate;
	public GameObject CameraRotate;
	public GameObject bombPlantingPoint;
	private PushingtheButton pushing;
	public GameObject playerNavigator;
	private bool walkingPlayer;
	private bool walkingPlayer2;
	private bool moveCar;
	private bool stoptheCar;
	public Texture loading;
	private bool showLoading;
	private float distanceToPaintShop;
	public Material changeColor;
	private GameObject sports;

	void Start ()
	{
		// These distance measurements stop again once the car reaches the paint shop.
		MeasuringDistance.startMeasuring = true;
		walkingPlayer = false;
		walkingPlayer2 = false;

		moveCar = false;
		sports = GameObject.FindGameObjectWithTag ("Sports");
		gameOver = false;
		stoptheCar = false;
		magic3.SetActive (false);

		CarToChase = GameObject.FindGameObjectWithTag ("ChaseCar");
		oneTime = true;
		showLoading = true;
		dieMafia = FindObjectOfType (typeof(DieScript)) as DieScript;
		activateFinalPoint = false;

		playerCar = GameObject.FindGameObjectWithTag ("Player");
		// Unlike LabelsScript7, the timer object is not deactivated here. Update's check for an
		// expired timer therefore applies from the start.
		timerClass = GameObject.Find ("TimerClass");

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

	void GameOver ()
	{
		GUIManager.gameOver = true;

	}

	public void RecoverNavigator ()
	{
		activateFinalPoint = true;

		navigator.SetActive (true);
		PlayerPrefs.SetInt ("Counter", 1);
	}

	void RecoverPlayer ()
	{
		mafia.SetActive (true);
	}

	void ShowLoad ()
	{
		showLoading = false;
	}

	void StartMoving ()
	{
		activateFinalPoint = true;
		// The materials array is copied, slot 1 is replaced, and the array is assigned back, so
		// the sports renderer needs at least two materials. The method then releases the
		// rigidbody, restores enteringCollider, and sets EnableControls back to 1.
		Material[] material = sports.renderer.materials;

		material [1] = changeColor;
		sports.renderer.materials = material; 
		this.gameObject.rigidbody.constraints = RigidbodyConstraints.None;
		enteringCollider.enabled = true;
		PlayerPrefs.SetInt ("EnableControls", 1);
	}

	void Update ()
	{
		// An expired timer hides the push button and sets gameOver directly, with no delay.
		if (timerClass.activeInHierarchy && timerClass.GetComponent<TimerClass> ().timer < 0.0f) {
			PushingtheButton.buttonAppear = false;

			GUIManager.gameOver = true;
		}
	}
	
	void LevelComplete ()
	{
		Time.timeScale = 0f;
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
				// moveCar comes from an earlier call. Being within 10 units with makeChild true
				// sets it, and the step fires on the first later call where makeChild is false.
				// The check runs before the code that would clear moveCar again.
				if (!enteringCollider.makeChild && moveCar) {
						
					magicEffect.SetActive (false);

					oneTime = false;
					timerClass.SetActive (true);
					navigator.SetActive (true);

					moveCar = false;
				}
				// Moving 10 or more units away with makeChild true keeps moveCar set, so leaving
				// later still starts the countdown.
				if (distance < 10f) {
					if (enteringCollider.makeChild) {

						GUI.Label (new Rect (Screen.width * 0.32f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f), "Get in to the Car Quickly!!", guiStyle);	
						moveCar = true;
					} else {
						GUI.Label (new Rect (Screen.width * 0.32f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f), "Get Out of the Car and Bomb the Building", guiStyle);	
						moveCar = false;
					}
						          
				} else if (!enteringCollider.makeChild) {

					GUI.Label (new Rect (Screen.width * 0.35f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f), "Move the Car towards the Building", guiStyle);
				} else {
					GUI.Label (new Rect (Screen.width * 0.25f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f), "As You've bombed the building \n Find Your Car! Cops are after you!", guiStyle);
				}
			}else{
				// magic3 is re-activated at the start of each call, so the paint-shop distance
				// below is re-measured even after a previous call hid it.
				magic3.SetActive (true);
				if (!activateFinalPoint) {
					PlayerPrefs.SetInt ("Counter", 1);
					if (!enteringCollider.makeChild) {

						if (magic3.activeInHierarchy) {
							distanceToPaintShop = Vector3.Distance (magic3.transform.position, transform.position);
						}
						// Under 10 units the stop is latched: stoptheCar is never cleared. The
						// loading texture shows until ShowLoad clears showLoading 2 seconds later.
						if (distanceToPaintShop < 10) {
							timerClass.SetActive (false);
							stoptheCar = true;
							magic3.SetActive (false);
							if (showLoading) {
								enteringCollider.enabled = false;
								MeasuringDistance.startMeasuring = false;
								GUI.DrawTexture (new Rect (Screen.width * 0.8f, Screen.height * 0.1f, Screen.width * 0.2f, Screen.height * 0.15f), loading);
								Invoke ("ShowLoad", 2.0f);

							}
						}
						// While stoptheCar is set, each call refreezes the car, writes
						// EnableControls 0, and schedules StartMoving 5 seconds out. This stops
						// once StartMoving sets activateFinalPoint, which ends this branch.
						if (stoptheCar) {
							this.gameObject.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
							PlayerPrefs.SetInt ("EnableControls", 0);
							Invoke ("StartMoving", 5.0f);
						}

						if (!stoptheCar) {
							// Distances between 20 and 10 show "Get inside the Target". Exactly 20
							// or exactly 10 show no label.
							if (distanceToPaintShop > 20) {
								GUI.Label (new Rect (Screen.width * 0.03f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f), "Get to the Paint Shop and Change the Color of the\nCar Be aware of the Cops", guiStyle);
							} else if (distanceToPaintShop < 20f && distanceToPaintShop > 10f) {
								GUI.Label (new Rect (Screen.width * 0.33f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f), "Get inside the Target", guiStyle);	
							}	
						}
					} else {
						GUI.Label (new Rect (Screen.width * 0.4f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f), "Get into the Car", guiStyle);	
							
					}
						
						
				} 
				if (activateFinalPoint) {
					magic3.SetActive (false);
					if (!walkingPlayer) {
						PlayerPrefs.SetInt ("Counter", 2);
						timerClass.SetActive (false);
						magicEffectDist.SetActive (true);
						// Distance is measured from magicEffectDist to player, the object tagged
						// Enemy.
						distance = Vector3.Distance (magicEffectDist.transform.position, player.transform.position);
						if (!enteringCollider.makeChild) {
							navigator.SetActive (true);
							// Thresholds, for example: 30 units shows the disguise message, 20
							// units shows "Get Inside", and 7 units completes the mission. Between
							// 8 and 15 units nothing is shown.
							if (distance > 25f) {
								GUI.Label (new Rect (Screen.width * 0.25f, Screen.height * 0.1f, Screen.width * 0.3f, Screen.height * 0.1f), "Cops Won't Recognize your car now! \n Move to your Place", guiStyle);

							} else if (distance < 25f && distance > 15f) {
								GUI.Label (new Rect (Screen.width * 0.34f, Screen.height * 0.1f, Screen.width * 0.3f, Screen.height * 0.1f), "Get Inside the Target Area!", guiStyle);
							} else if (distance < 8f) {
								GUIManager.missionComplete = true;
							}
						} else {
							GUI.Label (new Rect (Screen.width * 0.37f, Screen.height * 0.1f, Screen.width * 0.3f, Screen.height * 0.1f), "Get into the Car!!", guiStyle);
						}
					} 
				}
			}
		}
	}
}
