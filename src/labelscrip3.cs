/*
 * Runs a two-stage objective inside OnGUI, with oneTime marking the first stage. In the first
 * stage the distance from magicEffect, together with EnteringCollider.makeChild, picks an
 * instruction label; once makeChild is set within 10 units, play moves to the second stage. In the
 * second stage the distance is measured from magicEffectDist instead. Arriving within 13 units
 * with makeChild cleared starts the ending: the surrender and camera objects are shown, movement
 * is disabled, and LevelComplete is invoked 5 seconds later.
 */
using UnityEngine;

public class labelscrip3 : MonoBehaviour {
	/// <summary>
	/// Filled by the same FindObjectOfType lookup as entering, so both refer to the same
	/// EnteringCollider.
	/// </summary>
	private EnteringCollider enteringCollider;
	public GameObject magicEffect;
	/// <summary>
	/// Holds the object tagged Enemy; every distance in OnGUI is measured from a marker to it.
	/// </summary>
	GameObject player;
	float distance;
	GameObject magicEffectDist;
	GameObject bag;
	/// <summary>
	/// True selects the first stage and false the second.
	/// </summary>
	bool oneTime;
	GameObject playerBag;
	GameObject mafia;
	public GameObject gunPlayer;
	GameObject audioEffects;
	public GUIStyle guiStyle;
	public GameObject kidnappedMafia;
	EnteringCollider entering;
	public GameObject surrender;
	GameObject cameraComplete;
	public GameObject lightOff;
	public AudioClip swear;
	MovementScript movement;
	public GameObject finalPointMafia;
	// Use this for initialization
	void Start () {
		oneTime = true;
		mafia = GameObject.FindGameObjectWithTag ("Kidnap");
		surrender = GameObject.FindGameObjectWithTag ("Surrender");
		cameraComplete = GameObject.FindGameObjectWithTag ("CameraComplete");
		// FindGameObjectWithTag finds only active objects, so every lookup runs before its object
		// is deactivated.
		cameraComplete.SetActive (false);
		surrender.SetActive (false);
		finalPointMafia.SetActive (false);
		enteringCollider = FindObjectOfType (typeof(EnteringCollider)) as EnteringCollider;
		player = GameObject.FindGameObjectWithTag ("Enemy");
		entering = FindObjectOfType (typeof(EnteringCollider)) as EnteringCollider;
		magicEffectDist = GameObject.FindGameObjectWithTag ("MagicEffectDest");
		movement = FindObjectOfType (typeof(MovementScript)) as MovementScript;
		// Hidden until the second stage shows it while makeChild is true.
		magicEffectDist.SetActive (false);
		oneTime = true;
		this.audioEffects = GameObject.FindGameObjectWithTag ("MafiaCamera");
	}
	void Update(){
	}
	/// <summary>
	/// Runs 5 seconds after the second-stage trigger; it hides the gun and camera objects and turns
	/// lightOff on again.
	/// </summary>
	void LevelComplete(){
		gunPlayer.SetActive (false);
		cameraComplete.SetActive (false);
		entering.Level2Complete ();
		lightOff.SetActive (true);
	}
	void OnGUI(){
		// The whole prompt and trigger logic pauses while DieScript.gameOver is set.
		if (!DieScript.gameOver) {
			float distMafia = Vector3.Distance (magicEffect.transform.position, mafia.transform.position);
			guiStyle.fontSize = 30;
			guiStyle.normal.textColor = Color.white;
			if (oneTime) {
				distance = Vector3.Distance (magicEffect.transform.position, player.transform.position);
				// For example, with makeChild true and a distance of 8, the marker hides, Counter
				// becomes 1, and the next pass runs the second stage.
				if (enteringCollider.makeChild && distance < 10f) {
					magicEffect.SetActive (false);
					PlayerPrefs.SetInt ("Counter", 1);
					Debug.Log ("Distance<<<<<<<2");
					oneTime = false;
				}
				// Beyond 30 units far prompts show, otherwise near prompts; makeChild chooses the
				// wording within each band.
				if (distance > 30) {
					if (enteringCollider.makeChild) {
						GUI.Label (new Rect (Screen.width * 0.43f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f), "Go to the Car", guiStyle);
					} else {
						GUI.Label (new Rect (Screen.width * 0.42f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f), "Move to the target", guiStyle);
					}
				} else {
					if (!enteringCollider.makeChild) {
						GUI.Label (new Rect (Screen.width * 0.27f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f), "Get Out of The Car and Kidnap the Guy", guiStyle);
					} else {
						GUI.Label (new Rect (Screen.width * 0.42f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f), "Move Towards the Man", guiStyle);
					}
				}
			} else {
				distance = Vector3.Distance (magicEffectDist.transform.position, player.transform.position);
				// Triggers only with makeChild false; while it is true the destination marker is
				// kept visible instead.
				if (!enteringCollider.makeChild) {
					if (distance < 13) {
						Debug.Log ("Here");
						magicEffectDist.SetActive (false);
						entering.Level2 ();
						entering.stopMovement = true;
						gunPlayer.SetActive (true);
						surrender.SetActive (true);
						lightOff.SetActive (false);
						movement.enabled = false;
						cameraComplete.SetActive (true);
						// Setting oneTime back leaves this branch on the next pass, so the trigger
						// and its Invoke fire once per arrival.
						oneTime = true;
						Debug.Log ("Distance<<<<<<<2");
						Invoke ("LevelComplete", 5f);
					}
				} else {
					magicEffectDist.SetActive (true);
				}
				if (distance > 30) {
					if (enteringCollider.makeChild) {
						GUI.Label (new Rect (Screen.width * 0.43f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f), "Go to the Car", guiStyle);
					} else {
						GUI.Label (new Rect (Screen.width * 0.42f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f), "Move to the target", guiStyle);
					}
				} else {
					if (!enteringCollider.makeChild) {
						GUI.Label (new Rect (Screen.width * 0.3f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f), "Move the Car towards the target", guiStyle);
					} else {
						GUI.Label (new Rect (Screen.width * 0.42f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f), "Get Into The Car", guiStyle);
					}
				}
			}
		}
	}

}
