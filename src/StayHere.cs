/*
 * When an object tagged "CarFront" stays in this object's trigger, a progress value eases toward
 * 0.4 and OnGUI draws it as a loading bar across the top of the screen. Once the value passes
 * 0.35, Update runs a one-shot scene. It moves the enemy to enemyPoint with an aiming animation,
 * swaps the player cameras for this script's camera, turns off movement and entering, shows the
 * hands-up object and spawns a gangster car. RestoreCamera later destroys the hands-up object and
 * that car and gives the camera and controls back. Start must run first, because it looks up the
 * tagged objects and components both methods use.
 */
using UnityEngine;

public class StayHere : MonoBehaviour {
	
	GameObject Player;
	public Texture loading;
	bool waiting;
	float loadingFloat;
	public GameObject handsUp;
	public GameObject gangsters;
	public GameObject gangsterCar;
	GameObject enemy;
	public GameObject enemyPoint;
	public GameObject handUpPoint;
	public GameObject camera;
	public bool oneTime;
	public GameObject instantiatingPoint;
	public GameObject mafia;
	EnteringCollider 	enteringCollider;
	MovementScript movement;
	public GameObject insideCar;
	GameObject cameraPlayer;
	public GameObject pointlight;
	public GameObject mainCamera;
	GameObject magicEffect;
	LabelsScript3 labelScript;
	public GameObject buttons;
	GameObject gangsterCar2;
	// Use this for initialization
	
	void Start () {
		
		Player = GameObject.FindGameObjectWithTag("Player");
		cameraPlayer = GameObject.FindGameObjectWithTag("MafiaCamera");
		enemy = GameObject.FindGameObjectWithTag("Enemy");
		movement = FindObjectOfType (typeof(MovementScript)) as MovementScript;
		enteringCollider = FindObjectOfType (typeof(EnteringCollider)) as EnteringCollider;
		labelScript = FindObjectOfType (typeof(LabelsScript3)) as LabelsScript3;
		handsUp.SetActive (false);
		waiting = false;
		// Starts small but not zero. With a smoothDeltaTime of 0.02, each trigger frame closes 4%
		// of the gap to 0.4, so 0.001 becomes about 0.017.
		loadingFloat = 0.001f;
		
		oneTime = true;
		
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		float distance = Vector3.Distance (gameObject.transform.position, Player.transform.position);

		// Lerp only approaches 0.4 and never reaches it, so the threshold sits below it; oneTime
		// stops the block from running again.
		if(oneTime && loadingFloat > 0.35f)
		{
			Debug.Log("here");
			// After unparenting, the enemy stays at enemyPoint and no longer follows its former
			// parent.
			enemy.transform.parent = null;
			camera.SetActive (true);
			mafia.SetActive (false);
			cameraPlayer.SetActive (false);
			mainCamera.SetActive(false);
			enemy.animation.Play ("aiming_pistol");
			pointlight.light.intensity = 0.2f;
			movement.enabled = false;
			enteringCollider.enabled = false;
			PlayerPrefs.SetInt("EnableControls",0);
			enemy.SetActive(true);
			insideCar.SetActive (false);
			enteringCollider.NotChild();
			enemy.transform.position = enemyPoint.transform.position;
			enemy.transform.rotation = enemyPoint.transform.rotation;
			
			handsUp.SetActive (true);
			handsUp.transform.position = handUpPoint.transform.position;
			handsUp.transform.rotation = handUpPoint.transform.rotation;
			// The spawned instance is kept so that RestoreCamera can destroy it rather than the
			// prefab.
			gangsterCar2 = (GameObject)Instantiate( gangsterCar, instantiatingPoint.transform.position,instantiatingPoint.transform.rotation);
			
			oneTime = false;
		}

		
	}
	
	void OnTriggerStay(Collider other)
	{
		if(other.gameObject.tag == "CarFront")
		{
			loadingFloat = Mathf.Lerp(loadingFloat,0.4f,Time.smoothDeltaTime*2f);
			waiting = true;
		}
	}
	
	/// <summary>
	/// Turns the player camera, movement and entering back on and clears waitMafia on the labels
	/// script. The mafia object, the main camera and the inside-car object stay as Update left
	/// them.
	/// </summary>
	public void RestoreCamera()
	{
		
		Destroy (handsUp);
		buttons.SetActive (false);
		Destroy (gangsterCar2);
		cameraPlayer.SetActive (true);
		camera.SetActive (false);
		movement.enabled = true;
		enteringCollider.enabled = true;
		enteringCollider.NotChild ();
		labelScript.waitMafia = false;
	}
	
	void OnGUI()
	{

		if (waiting) 
		{
			// The bar's width is loadingFloat times the screen width, so it tops out just under
			// 40% of the screen.
			GUI.DrawTexture(new Rect(Screen.width * 0, Screen.height * 0.01f, Screen.width * loadingFloat, Screen.height * 0.03f), loading);	
		}
		
	}
}
