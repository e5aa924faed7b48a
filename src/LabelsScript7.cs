/*
 * Drives a mission of planting a bomb and then escaping, shown as on-screen instructions. Start
 * looks up the scene objects and resets the flags. OnGUI measures distances each call and moves
 * through the stages: reaching the building, planting the bomb, leaving the blast radius, and
 * reaching the final points. The oneTime, activateFinalPoint, walkingPlayer and walkingPlayer2
 * flags record the stage, and enteringCollider.makeChild picks which label is shown. Update ends
 * the mission through timerBool when the countdown object's timer drops below zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class LabelsScript7 : MonoBehaviour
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
	private bool timerBool;
	private MovementScript movement;
	private GameObject policeCarFront;
	public GameObject timerClass;
	private TimerClass timerCheck;
	/// <summary>
	/// This field is static, so every instance shares it. Start resets it to false, and
	/// RecoverNavigator sets it to true, which moves OnGUI from the flee stage to the final stage.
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
	/// <summary>
	/// walkingPlayer2 is set when the player is close to magic3 in the final stage. walkingPlayer
	/// turns true once makeChild is also true, and that switches OnGUI to the last leg.
	/// </summary>
	private bool walkingPlayer;
	private bool walkingPlayer2;

	void Start ()
	{
		timerBool = true;
		walkingPlayer = false;
		walkingPlayer2 = false;
		gameOver = false;
		magic3.SetActive (false);

		CarToChase = GameObject.FindGameObjectWithTag ("ChaseCar");
		oneTime = true;
		dieMafia = FindObjectOfType (typeof(DieScript)) as DieScript;
		activateFinalPoint = false;
		playerNavigator.SetActive (false);
		playerCar = GameObject.FindGameObjectWithTag ("Player");
		// GameObject.Find and FindGameObjectWithTag only return active objects. So timerClass and
		// magicEffectDist must be looked up before they are deactivated.
		timerClass = GameObject.Find ("TimerClass");
		timerClass.SetActive (false);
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

	void Update ()
	{
		// A negative timer clears timerBool, and the next OnGUI call then shows the defused
		// message and schedules GameOver.
		if (timerClass.activeInHierarchy && timerClass.GetComponent<TimerClass> ().timer < 0.0f)
		{
			timerBool = false;
			PushingtheButton.buttonAppear = false;
		}

	}

	void LevelComplete ()
	{
		cameraComplete.SetActive (false);
		entering.Level2Complete ();
	}

	void LevelComplete3 ()
	{
		Time.timeScale = 0f;
	}

	void OnGUI ()
	{
		// OnGUI can run several times per frame, so each step here runs on every call. The oneTime
		// guard keeps the planting step from repeating.
		if (timerBool) {
			distance4 = Vector3.Distance (magicEffect.transform.position, mafia.transform.position);
			guiStyle.fontSize = 50;
			guiStyle.normal.textColor = Color.white;
			if (oneTime) {

				distance = Vector3.Distance (magicEffect.transform.position, player.transform.position);
				// Planting triggers only within 3 units with makeChild true. It hides mafia, plays
				// playerAnimate at the bomb point for 3 seconds, starts the countdown, and
				// re-shows mafia through RecoverPlayer after the same 3 seconds.
				if (enteringCollider.makeChild && distance < 3f) {
						
					magicEffect.SetActive (false);
					mafia.SetActive (false);
					                
					GameObject animatedPlayer = (GameObject)Instantiate (playerAnimate, bombPlantingPoint.transform.position, bombPlantingPoint.transform.rotation);
					Destroy (animatedPlayer, 3.0f);

					oneTime = false;
					timerClass.SetActive (true);
					GameObject cameraRot = (GameObject)Instantiate (CameraRotate, audioEffects.transform.position, audioEffects.transform.rotation);
					Destroy (cameraRot, 3.0f);
					Invoke ("RecoverPlayer", 3.0f);
					navigator.SetActive (false);
				}
				// The distance is the one measured above. For example, 20 units with makeChild
				// false gives "Get Out of the Car", and 40 units with makeChild true gives "Reach
				// the building".
				if (distance < 30f) {
					if (enteringCollider.makeChild) {

						GUI.Label (new Rect (Screen.width * 0.28f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f), "Bomb the Politician's Building", guiStyle);	
					} else {
						GUI.Label (new Rect (Screen.width * 0.32f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f), "Get Out of the Car and Bomb the Building", guiStyle);	
					}
						          
				} else if (!enteringCollider.makeChild) {
					GUI.Label (new Rect (Screen.width * 0.23f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f), "Move the Car towards the Building", guiStyle);
				} else {
					GUI.Label (new Rect (Screen.width * 0.25f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f), "Reach the building and Bomb it!!", guiStyle);
				}
			    
			} else {
				if (!activateFinalPoint) {
					if (!enteringCollider.makeChild) {

						// Distance is measured from this script's own object when makeChild is
						// false and from mafia when it is true. Either one must be at least 60
						// units from the bomb point before the push prompt appears.
						float distanceToBomb = Vector3.Distance (bombPlantingPoint.transform.position, transform.position);
						if (distanceToBomb < 60) {
							GUI.Label (new Rect (Screen.width * 0.23f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f), "Get Out From Blast Radius and\npush the button", guiStyle);	
						} else {
							GUI.Label (new Rect (Screen.width * 0.33f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f), "Push the Bomb button Now", guiStyle);
							// Only this branch sets buttonAppear. Update clears it again when the
							// timer runs out.
							PushingtheButton.buttonAppear = true;
						}
					} else {
						float distanceToBomb = Vector3.Distance (bombPlantingPoint.transform.position, mafia.transform.position);
						if (distanceToBomb < 60) {
							GUI.Label (new Rect (Screen.width * 0.27f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f), "Get to the Car and Move Out", guiStyle);	
						} else {
							GUI.Label (new Rect (Screen.width * 0.33f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f), "Push the Button Now", guiStyle);

						}
					}
						
						
				} 
				if (activateFinalPoint) {
					// walkingPlayer stays true once set, so the last leg is never left, even if
					// makeChild changes back.
					if (enteringCollider.makeChild && walkingPlayer2) {
						walkingPlayer = true;
					}
					if (!walkingPlayer) {
						// Counter is written on every call: 1 during this leg and 2 during the
						// next.
						PlayerPrefs.SetInt ("Counter", 1);
						timerClass.SetActive (false);
						magic3.SetActive (true);
						distance = Vector3.Distance (magic3.transform.position, player.transform.position);
						if (!enteringCollider.makeChild) {
							navigator.SetActive (true);
							if (distance < 10f) {
								if (!enteringCollider.makeChild) {
									GUI.Label (new Rect (Screen.width * 0.42f, Screen.height * 0.1f, Screen.width * 0.3f, Screen.height * 0.1f), "Get Out of the Car", guiStyle);
									// Being under 10 units of magic3 arms walkingPlayer2. The
									// switch to the last leg waits for makeChild to become true.
									walkingPlayer2 = true;
								} else {
									Debug.Log ("Got out of the Car");
									walkingPlayer = true;
									enteringCollider.enabled = false;
								}
							}
							// There is no label at exactly 25 or exactly 10 units. At 18 units the
							// parking prompt shows.
							if (distance > 25f) {
								GUI.Label (new Rect (Screen.width * 0.38f, Screen.height * 0.1f, Screen.width * 0.3f, Screen.height * 0.1f), "Move to the Point!!", guiStyle);
							} else if (distance < 25f && distance > 10f) {
								GUI.Label (new Rect (Screen.width * 0.38f, Screen.height * 0.1f, Screen.width * 0.3f, Screen.height * 0.1f), "Park the Car in the Target Area", guiStyle);
							}
						}
					} else {
						PlayerPrefs.SetInt ("Counter", 2);
						magic3.SetActive (false);
						playerNavigator.SetActive (true);
						magicEffectDist.SetActive (true);
						// This local distance hides the field and is measured from magicEffectDist
						// to mafia, not to player.
						float distance = Vector3.Distance (magicEffectDist.transform.position, mafia.transform.position);
		                
						GUI.Label (new Rect (Screen.width * 0.37f, Screen.height * 0.1f, Screen.width * 0.3f, Screen.height * 0.1f), "Move to the Target Area", guiStyle);

						if (distance < 10f) {
							// Getting within 10 units of the destination marker sets the shared
							// missionComplete flag.
							GUIManager.missionComplete = true;
						}
					}

				}
			}
		} else {

			// Invoke is scheduled again on each OnGUI call while timerBool is false. Every
			// scheduled call only sets the same GUIManager flag after 3 seconds.
			Invoke ("GameOver", 3.0f);

			GUI.Label (new Rect (Screen.width * 0.37f, Screen.height * 0.1f, Screen.width * 0.3f, Screen.height * 0.1f), "Guards Spotted the Bomb!\nIts been Diffused", guiStyle);

		}
	}

}
