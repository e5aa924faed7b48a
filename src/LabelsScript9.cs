/*
 * Runs a three-stage mission through on-screen labels and shared flags. In the first stage, OnGUI
 * waits for enteringCollider.makeChild and for magicEffect to be within 5 units of mafia. It then
 * plays a 3-second planting sequence and sets the PlayerPrefs Counter to 1. Once makeChild clears,
 * Update starts the truck on its spline and shows the blowtheTruck button, and OnGUI reports the
 * chase from the distances to the truck and to blowPoint. When the static activateFinalPoint is
 * set, reaching MagicEffectDest ends the level, while an expired timer or a lost truck sets
 * GUIManager.gameOver.
 */
using UnityEngine;
using UnityEngine.UI;

public class LabelsScript9 : MonoBehaviour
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

	public GameObject blast;
	public GameObject smoke;
	private MovementScript movement;
	private GameObject policeCarFront;
	public GameObject timerClass;
	private TimerClass timerCheck;
	/// <summary>
	/// Static, so other scripts can switch to the final stage. Start and RecoverNavigator reset it
	/// to false.
	/// </summary>
	public static bool activateFinalPoint;
	public GameObject navigator;
	public GameObject playerCar;
	private InstantiatePoliceCar instantiateCar;
	private Busted bustedPlayer;
	public GameObject CameraRotate;
	public GameObject playerAnimate;
	public GameObject bombPlantingPoint;
	private float distance4;
	public GameObject MafiaRagdoll;
	private DieScript dieMafia;
	private GameObject sports;
	public GameObject carStartingPoint;
	public Material changeColor;
	private GameObject truck;
	private float distanceTruck;
	/// <summary>
	/// False only between the planting sequence and the frame in which Update starts the truck, so
	/// the truck start runs once.
	/// </summary>
	private bool oneTimeTruck;
	private bool blowit;
	public GameObject blowPoint;
	void Start ()
	{
		sports = GameObject.FindGameObjectWithTag ("Sports");
		// Renderer.materials returns a copy of the array, so the swapped slot 1 only takes effect
		// when the array is assigned back. The renderer needs at least two materials.
		Material[] materials=sports.renderer.materials;
		blowit = false;
		materials [1] = changeColor;
		sports.renderer.materials = materials;
		oneTime = true;
		truck = GameObject.FindGameObjectWithTag ("Truck");
		dieMafia = FindObjectOfType (typeof(DieScript)) as DieScript;
		activateFinalPoint = false;
		oneTimeTruck = true;
		playerCar = this.gameObject;
		timerClass.SetActive (true);
		timerCheck = FindObjectOfType (typeof(TimerClass)) as TimerClass;
		enteringCollider = FindObjectOfType (typeof(EnteringCollider)) as EnteringCollider;
		player = GameObject.FindGameObjectWithTag ("Enemy");
		entering = FindObjectOfType (typeof(EnteringCollider)) as EnteringCollider;
		magicEffectDist = GameObject.FindGameObjectWithTag ("MagicEffectDest");
		movement = FindObjectOfType (typeof(MovementScript)) as MovementScript;
		// MagicEffectDest is found while still active and hidden afterwards, because
		// FindGameObjectWithTag does not return inactive objects.
		magicEffectDist.SetActive (false);
		oneTime = true;
		audioEffects = GameObject.FindGameObjectWithTag ("MafiaCamera");
		
	}
	/// <summary>
	/// If mafia was within 15 units of magicEffect at the last OnGUI pass, this also kills it
	/// through DieScript and turns the final stage off.
	/// </summary>
	void RecoverNavigator(){
		smoke.SetActive (true);
		blast.SetActive (true);
		if (distance4 < 15.0f) {
			dieMafia.DiePlayer ();
			activateFinalPoint=false;
		}
	}
	public void StartMovingTruck(){
		truck.GetComponent<SplineController> ().enabled = true;
		truck.GetComponent<SplineInterpolator> ().enabled = true;
	}
	void RecoverPlayer(){
		mafia.SetActive (true);
		mafia.transform.position = bombPlantingPoint.transform.position;
		mafia.transform.rotation=bombPlantingPoint.transform.rotation;
	}
	void Update ()
	{
		if (DieScript.gameOver == false) {

			// Runs once after planting, while oneTimeTruck is false, and only outside the final
			// stage with makeChild clear. Setting oneTimeTruck back to true stops it from
			// repeating.
			if (!oneTimeTruck && !activateFinalPoint && !enteringCollider.makeChild) {
			    
					truck.GetComponent<SplineController> ().enabled = true;
					truck.GetComponent<SplineInterpolator> ().enabled = true;
				blowtheTruck.showButton=true;
				timerClass.SetActive (false);
					oneTimeTruck = true;
				
			}
	
			// The timer only ends the game while its object is active, so hiding timerClass keeps
			// a negative timer from ending the game.
			if (timerClass.activeInHierarchy && timerClass.GetComponent<TimerClass> ().timer < 0.0f) {
				GUIManager.gameOver = true;
			}
		}
	}


	void LevelComplete(){
		if (cameraComplete != null) {
			cameraComplete.SetActive (false);
		}
		entering.Level2Complete ();
	}
	void ChangePositionofCar(){
		transform.position=carStartingPoint.transform.position;
		transform.rotation=carStartingPoint.transform.rotation;
	}
	void GameOver(){
		GUIManager.gameOver = true;
	}
	void OnGUI ()
	{
		if (DieScript.gameOver == false) {
			distance4=Vector3.Distance(magicEffect.transform.position,mafia.transform.position);
			guiStyle.fontSize = 50;
			guiStyle.normal.textColor = Color.white;
			if (oneTime) {
				distance = Vector3.Distance (magicEffect.transform.position,mafia.transform.position);
				// Planting trigger. It hides the effect and mafia and plays a 3-second animation
				// and rotating camera. It also schedules the car reset and mafia's return at
				// bombPlantingPoint for the same 3-second mark.
				if (enteringCollider.makeChild && distance < 5.0f) {
					magicEffect.SetActive (false);
					mafia.SetActive (false);
					GameObject animatedPlayer = Instantiate (playerAnimate, bombPlantingPoint.transform.position, bombPlantingPoint.transform.rotation) as GameObject;
					Destroy (animatedPlayer, 3.0f);
					GameObject rotatingCamera=Instantiate(CameraRotate,audioEffects.transform.position,audioEffects.transform.rotation) as GameObject;
					Destroy(rotatingCamera,3.0f);
					timerClass.SetActive (false);
					Invoke ("ChangePositionofCar", 3.0f);
					Invoke ("RecoverPlayer", 3.0f);
					oneTimeTruck=false;
					navigator.SetActive (false);
					// Counter 1 makes ArrowDirection1 aim at target2. Setting oneTime to false
					// moves OnGUI to the chase stage.
					PlayerPrefs.SetInt ("Counter",1);
					oneTime = false;
				}
				
				// Beyond 30 units from mafia, the label depends on makeChild. Within 30 units, a
				// clear makeChild shows the get-out prompt and a set makeChild shows the bomb
				// prompt.
				if (distance > 30.0f) {
					if(enteringCollider.makeChild){
						GUI.Label (new Rect (Screen.width * 0.24f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f), "Get into the Car and\nbomb the truck before it Leaves!", guiStyle);
					} else {
						GUI.Label (new Rect (Screen.width * 0.24f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f), "Reach the Target Before time's Up!", guiStyle);
					}
				} else if (!enteringCollider.makeChild) {
					GUI.Label (new Rect (Screen.width * 0.18f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f), "Get Out of the Car and Bomb the Truck", guiStyle);
				} else {
					GUI.Label (new Rect (Screen.width * 0.4f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f), "Bomb the Truck!!", guiStyle);
				}
				
			} else {
				if(!activateFinalPoint){

					distanceTruck=Vector3.Distance(transform.position,truck.transform.position);
					float fireDistance=Vector3.Distance(transform.position,blowPoint.transform.position);
					
					// Beyond 50 units from blowPoint, the label shows the chase: follow under 50
					// units from the truck, losing between 50 and 100, lost over 100. At exactly
					// 50 or 100 no label is shown.
					if (fireDistance>50.0f) {
						if(enteringCollider.makeChild){
							GUI.Label (new Rect (Screen.width * 0.32f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f), "Get into the car Quickly", guiStyle);
						} else if (distanceTruck<50.0f){
							GUI.Label (new Rect (Screen.width * 0.28f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f), "Follow the Truck and\nblow it at the right Place", guiStyle);
						} else if (distanceTruck>50.0f && distanceTruck<100.0f){
							GUI.Label (new Rect (Screen.width * 0.35f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f), "You're Losing him Be Quick", guiStyle);
						} else if (distanceTruck>100.0f){
							GUI.Label (new Rect (Screen.width * 0.35f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f), "You've Lost him", guiStyle);
							// This is queued on every GUI call while the truck stays over 100
							// units away, so the game ends 2 seconds after the first call.
							Invoke("GameOver",2.0f);
						}
					}
					else{
						GUI.Label (new Rect (Screen.width * 0.30f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f), "Blow the Truck Now!!", guiStyle);
					}
				
				}
				if(activateFinalPoint){
					// Here distance is measured from MagicEffectDest to the Enemy-tagged object,
					// not to mafia.
					distance = Vector3.Distance (magicEffectDist.transform.position, player.transform.position);
					navigator.SetActive (true);
					magicEffectDist.SetActive (true);
					if (!enteringCollider.makeChild) {
						// Within 13 units with makeChild clear, player control stops and
						// LevelComplete runs 5 seconds later. The call is queued again on every
						// GUI call while the condition holds.
						if (distance < 13.0f) {
							entering.stopMovement = true;
							GUIManager.missionComplete = true;
							movement.enabled = false;
							oneTime = true;
							Invoke ("LevelComplete", 5.0f);
						}
					} else {
						magicEffectDist.SetActive (true);
						
					}
					if (distance > 30.0f) {
						if (enteringCollider.makeChild) {
							GUI.Label (new Rect (Screen.width * 0.43f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f), "Get into the Car", guiStyle);
						} else {
							GUI.Label (new Rect (Screen.width * 0.28f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f), "Mission Complete!!\nMove Back to Your Place", guiStyle);
						}
					} else if (!enteringCollider.makeChild) {
						if (distance < 5.0f) {
							// Within 5 units the game pauses. Invoke runs on scaled time, so a
							// queued LevelComplete waits until the time scale is raised again.
							Time.timeScale=0.0f;
						}
						GUI.Label (new Rect (Screen.width * 0.37f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f), "Move to the Target", guiStyle);
					} else {
						GUI.Label (new Rect (Screen.width * 0.42f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f), "Get Into The Car", guiStyle);
					}
				}
			}
		}
	}
}
