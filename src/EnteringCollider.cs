/*
 * Toggles whether the Enemy-tagged object is carried when it is within 10 units of the
 * Player-tagged object. The on-screen button, or Child and NotChild, either parents the enemy
 * here, hides it and the navigator and shows the camera, inner car, buttons and script, or
 * reverses all of that. makeChild records which of the two states is current. EnableControls is
 * set to 1 while the enemy is carried and to 0 otherwise. Busted, Level2 and Level2Complete end
 * play through GUIManager flags and scene changes.
 */
using UnityEngine;

public class EnteringCollider : MonoBehaviour
{
	private GameObject player;
	private GameObject enemy;
	public GameObject mainScript;
	public GameObject mainCamera;
	public GUISkin guiSkin;

	private float distance;
	public bool makeChild;

	private GameObject navigator;
	private GameObject insideCar;
	public GameObject mafiaFinalPostion;
	private MovementScript movement;

	public bool stopMovement;
	public GameObject finalPositionMafia;

	public GameObject buttons;

	/// <summary>
	/// Only Busted sets this, and nothing here clears it, so after that the OnGUI button never
	/// draws again.
	/// </summary>
	private bool busted;

	void Start ()
	{
		busted = false;
		makeChild = true;
		player = GameObject.FindGameObjectWithTag ("Player");
		enemy = GameObject.FindGameObjectWithTag ("Enemy");
		// The control buttons stay hidden until the enemy is carried.
		buttons.SetActive (false);

		movement = FindObjectOfType (typeof(MovementScript)) as MovementScript;
		navigator = GameObject.FindGameObjectWithTag ("PointerNavigator");
		insideCar = GameObject.FindGameObjectWithTag ("InSideCar");
		// The inner car must be active at start, since tag lookup skips inactive objects, so it is
		// hidden only after being found.
		insideCar.SetActive (false);
		stopMovement = false;

		mainCamera.SetActive (false);
	}

	void Update ()
	{
		// After game over, distance keeps its last value.
		if (!DieScript.gameOver) {
			distance = Vector3.Distance (enemy.transform.position, player.transform.position);
		}
	}

	void OnGUI ()
	{
		// Requiring a timeScale of exactly 1 hides the button while paused or after Level2Complete
		// sets it to 0.
		if (Time.timeScale == 1 && distance < 10 && !busted) {

			if (makeChild) { // kidnap the child

				if (GUI.Button (
					    new Rect (Screen.width * 0.87f, Screen.height * 0.4f, Screen.width * 0.12f, Screen.height * 0.15f),
					    string.Empty, guiSkin.customStyles [0])) {

					mainScript.SetActive (true);
					mainCamera.SetActive (true);
					gameObject.GetComponent<AudioSource> ().enabled = true;
					enemy.SetActive (false);
					navigator.SetActive (false);
					buttons.SetActive (true);
					enemy.transform.parent = gameObject.transform;
					insideCar.SetActive (true);
					PlayerPrefs.SetInt ("EnableControls", 1);
					makeChild = false;
					
				}
				
			} else {
				if (GUI.Button (
					    new Rect (Screen.width * 0.87f, Screen.height * 0.4f, Screen.width * 0.12f, Screen.height * 0.15f),
					    string.Empty, guiSkin.customStyles [1])) {
					gameObject.GetComponent<AudioSource> ().enabled = false;
					insideCar.SetActive (false);
					navigator.SetActive (true);
					// Clearing the parent keeps the enemy's world position, so it stays where it
					// is dropped instead of following this object.
					enemy.transform.parent = null;
					mainScript.SetActive (false);
					mainCamera.SetActive (false);
					buttons.SetActive (false);
					enemy.SetActive (true);
					PlayerPrefs.SetInt ("EnableControls", 0);
					makeChild = true;
				}
				
			}
		}
	}

	public void Level2 () {
		Debug.Log ("In Level 2");
		PlayerPrefs.SetInt ("EnableControls", 0);
		navigator.SetActive (true);
		insideCar.SetActive (false);
		buttons.SetActive (false);
		mainCamera.SetActive (false);
		movement.enabled = false;
		finalPositionMafia.SetActive (true);
		finalPositionMafia.transform.position = mafiaFinalPostion.transform.position;
		finalPositionMafia.transform.rotation = mafiaFinalPostion.transform.rotation;
		Invoke ("GameComplete", 3f);
	}

	public void Level2Complete () {
		enemy.SetActive (true);
		enemy.transform.parent = null;
		enemy.animation.Play ("idle");
		finalPositionMafia.SetActive (false);
		mainCamera.SetActive (true);
		GUIManager.missionComplete = true;
		Time.timeScale = 0f;
	}

	public void Child()
	{
		mainScript.SetActive (true);
		mainCamera.SetActive (true);
		enemy.SetActive (false);
		navigator.SetActive (false);
		buttons.SetActive (true);
		enemy.transform.parent = gameObject.transform;
		insideCar.SetActive (true);
		PlayerPrefs.SetInt ("EnableControls", 1);
		makeChild = false;
	}

	public void NotChild () {
		insideCar.SetActive (false);
		navigator.SetActive (true);
		enemy.transform.parent = null;
		mainScript.SetActive (false);
		mainCamera.SetActive (false);
		buttons.SetActive (false);
		enemy.SetActive (true);
		PlayerPrefs.SetInt ("EnableControls", 0);
		makeChild = true;
	}

	public void Busted()
	{
		busted = true;
		if(!makeChild) {

			enemy.SetActive (false);
		}

		insideCar.SetActive (false);
		navigator.SetActive (false);
		mainScript.SetActive (false);
		buttons.SetActive (false);
		// Invoke runs on scaled time, so GameOver fires after four game seconds and waits while
		// timeScale is 0.
		Invoke ("GameOver", 4f);
		PlayerPrefs.SetInt ("EnableControls", 0);
	}

	void GameOver()
	{
		GUIManager.gameOver = true;
	}
}
