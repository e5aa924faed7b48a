/*
 * Shows the prompts for a kidnapping level and runs its two phases from distances checked in
 * OnGUI. Start looks up the Kidnap-tagged target and the surrender and completion-camera objects,
 * then hides the latter two along with finalPointMafia and the destination marker. In the first
 * phase, the Enemy-tagged object must come within 10 units of the magicEffect marker while
 * makeChild is true. In the second, it must reach the destination within 13 units while makeChild
 * is false, which stops movement, shows the surrender objects and schedules LevelComplete.
 */
using UnityEngine;

public class LabelsScript2 : MonoBehaviour
{
	EnteringCollider enteringCollider;
	public GameObject magicEffect;
	
	GameObject player;
	float distance;
	GameObject magicEffectDist;
	GameObject bag;
	bool oneTime;
	GameObject playerBag;
	public AudioClip swear;
	GameObject mafia;
	public GameObject gunPlayer;
	GameObject audioEffects;
	
	
	public GUIStyle guiStyle;
	public GameObject kidnappedMafia;
	EnteringCollider entering;
	public GameObject surrender;
	GameObject cameraComplete;
	public GameObject lightOff;
	MovementScript movement;
	public GameObject finalPointMafia;
		
	// Use this for initialization
	void Start ()
	{
		oneTime = true;
		mafia = GameObject.FindGameObjectWithTag ("Kidnap");
		// The public surrender field is replaced by a tag lookup, which must happen before it is
		// hidden since tag lookup skips inactive objects.
		surrender = GameObject.FindGameObjectWithTag ("Surrender");
		cameraComplete = GameObject.FindGameObjectWithTag ("CameraComplete");
		cameraComplete.SetActive (false);
		surrender.SetActive (false);
		finalPointMafia.SetActive (false);
		
		enteringCollider = FindObjectOfType(typeof(EnteringCollider)) as EnteringCollider;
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
		
		
	}
	/// <summary>
	/// Runs 5 seconds after the destination is reached and reverses that step: it hides the gun and
	/// completion camera, re-enables lightOff, then calls EnteringCollider.Level2Complete.
	/// </summary>
	void LevelComplete ()
	{
		gunPlayer.SetActive (false);
		cameraComplete.SetActive (false);
		entering.Level2Complete ();
		lightOff.SetActive (true);
	}
	
	void OnGUI ()
	{
		if(!DieScript.gameOver)
		{
			float distanceBrother = Vector3.Distance (magicEffect.transform.position, mafia.transform.position);
			
			guiStyle.fontSize = 50;
			guiStyle.normal.textColor = Color.white;
			if (oneTime) {
				distance = Vector3.Distance (magicEffect.transform.position, player.transform.position);
				if (enteringCollider.makeChild && distance < 10) {
					magicEffect.SetActive (false);
					PlayerPrefs.SetInt ("Counter", 1);
					Debug.Log ("Distance<<<<<<<2");
					oneTime = false;
				}
				if (distance > 30) {
					if (enteringCollider.makeChild) {
						GUI.Label (new Rect (Screen.width * 0.38f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f), 
						           "Get into the Car", guiStyle);
					} else {
						GUI.Label (new Rect (Screen.width * 0.26f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f),
						           "Move to the target and\nkidnap the Politician's Brother", guiStyle);
					}
				} else {
					if (!enteringCollider.makeChild) {
						
						GUI.Label (new Rect (Screen.width * 0.16f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f),
						           "Get Out of The Car and Kidnap the Guy", guiStyle);
					} else {
						GUI.Label (new Rect (Screen.width * 0.325f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f),
						           "Move Towards the Man", guiStyle);
					}
				}
			} else {
				// In the second phase the distance is taken to the destination marker, which is
				// re-enabled on each call while makeChild is true.
				distance = Vector3.Distance (magicEffectDist.transform.position, player.transform.position);
				if (!enteringCollider.makeChild) {
					if (distance < 13) {
							
						Debug.Log ("Here");
						magicEffectDist.SetActive (false);
						// Within this block, Level2 is called and stopMovement set before the
						// completion camera is shown and oneTime is reset.
						entering.Level2 ();
						entering.stopMovement = true;
						gunPlayer.SetActive (true);
						surrender.SetActive (true);
						lightOff.SetActive(false);
							
						movement.enabled = false;
						cameraComplete.SetActive (true);
						oneTime = true;
							
							
						Invoke ("LevelComplete", 5f);
					}
				} else {
					magicEffectDist.SetActive (true);
				}
				// Labels follow the same 30-unit split as the first phase; at 40 units with
				// makeChild false, for example, the prompt is to move to the target.
				if (distance > 30) {
					if (enteringCollider.makeChild) {
						GUI.Label (new Rect (Screen.width * 0.32f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f), 
						           "Get into the Car now!", guiStyle);
					} else {
						GUI.Label (new Rect (Screen.width * 0.36f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f),
						           "Move to the target", guiStyle);
					}
				} else {
					if (!enteringCollider.makeChild) {
						GUI.Label (new Rect (Screen.width * 0.23f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f),
						           "Move the Car towards the target", guiStyle);
					} else {
						GUI.Label (new Rect (Screen.width * 0.38f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f),
						           "Get Into The Car", guiStyle);
					}
				}
			}
		}
	}
}
