/*
 * Handles the player's death around the object tagged MafiaCamera. Start disables that camera's
 * collider and resets the static gameOver flag. When DiePlayer is called from outside, it detaches
 * the camera, lets it fall with gravity and its collider on, destroys this object and spawns the
 * dead prefab for 5 seconds. It also schedules DeadFunction, which freezes time through timeScale
 * 0 and makes OnGUI show the death label. The static gameOver stops the distance check in Update.
 */
using UnityEngine;

public class DieScript : MonoBehaviour {
	private GameObject civilCar;
	private float distance;
	private bool oneTime;
	public GameObject dead;
	private GameObject camera;
	private bool deadPlayer;
	private audioEffects audio;
	public static bool gameOver;
	// Use this for initialization
	void Start () {
		civilCar = GameObject.FindGameObjectWithTag ("CivilCar");
		oneTime = true;
		camera = GameObject.FindGameObjectWithTag ("MafiaCamera");
		// The collider stays off while the camera follows this object and is turned on only in
		// DiePlayer, when the camera starts to fall.
		camera.collider.enabled = false;
		deadPlayer = false;
		gameOver = false;
		audio=FindObjectOfType(typeof(audioEffects)) as audioEffects;
	}
	void DeadFunction(){
		deadPlayer = true;
		Time.timeScale = 0;
	}
	// Update is called once per frame
	void Update () {
		if (!gameOver) {
			if (oneTime) {
				distance = Vector3.Distance (civilCar.transform.position, gameObject.transform.position);
			}
			if (distance < 2f && oneTime) {
			}
		}
	}
	public void DiePlayer(){
		// Clearing the parent keeps the camera from being destroyed along with this object if it
		// is a child of it.
		camera.transform.parent = null;
		camera.rigidbody.useGravity = true;
		camera.collider.enabled = true;
		camera.transform.Rotate (0, 100 * Time.deltaTime, 0);
		Destroy (gameObject);
		oneTime = false;
		gameOver = true;
		// The transform can still be read here because Destroy only takes effect at the end of the
		// frame.
		GameObject deadMafia = (GameObject)Instantiate (dead, gameObject.transform.position, transform.rotation);
		Destroy (deadMafia, 5);
		Debug.Log ("Going to Die");
		Invoke ("DeadFunction", 3f);
	}
	void OnGUI(){
		if (deadPlayer) {
			GUI.Label (new Rect (Screen.width * 0.5f, Screen.height * 0.5f, Screen.width * 0.3f, Screen.height * 0.3f), "U are Dead");		
				}
	}
 }
