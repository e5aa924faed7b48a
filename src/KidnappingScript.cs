/*
 * Runs a scripted kidnapping scene. When this object comes within 10 units of the MagicEffect
 * object, player movement stops, the view switches to a rotating camera, and this object aims with
 * the gun shown. Four seconds later MoveTowardsTheCar sets moving. From then on, each frame the
 * Kidnap enemy walks toward the player while the main camera and movement are restored. Once the
 * enemy is within 5 units, it is hidden and kidnappedMafia is shown in its place.
 */
using UnityEngine;

public class KidnappingScript : MonoBehaviour {
	
	GameObject enemy;
	GameObject gun;
	GameObject magicEffect;
	float distance;
	GameObject cameraRotate;
	GameObject mainCamera;
	GameObject player;
	GameObject handsUp;
	/// <summary>
	/// Cleared after the introduction so that it runs only once.
	/// </summary>
	bool oneTime;
	float distance2;
	bool moving;

	public GameObject rotateCamera;
	public Light playerlight;
	MovementScript movement;
	public GameObject kidnappedMafia;
	EnteringCollider entering;
	// Use this for initialization
	void Start () {
		enemy = GameObject.FindGameObjectWithTag("Kidnap");
		gun = GameObject.FindGameObjectWithTag("Gun");
		gun.SetActive(false);
		entering = FindObjectOfType(typeof (EnteringCollider)) as EnteringCollider;
		magicEffect = GameObject.FindGameObjectWithTag("MagicEffect");
		mainCamera = GameObject.FindGameObjectWithTag("MafiaCamera");
		player = GameObject.FindGameObjectWithTag("Player");
		oneTime = true;
		handsUp = GameObject.FindGameObjectWithTag("HandsUp");
		cameraRotate = GameObject.FindGameObjectWithTag("CameraRotate");
		// Objects are found before being deactivated because FindGameObjectWithTag only returns
		// active objects.
		cameraRotate.SetActive(false);
		moving = false;
		handsUp.SetActive(false);
		movement = FindObjectOfType(typeof (MovementScript)) as MovementScript;
		kidnappedMafia.SetActive(false);
	}

	void MoveTowardsTheCar(){
		entering.enabled = true;
		moving = true;
	}


	// Update is called once per frame
	void Update () {
		distance = Vector3.Distance(magicEffect.transform.position, transform.position);
	
		if (distance < 10f && oneTime) { //creating the scene when the mafia is introduced
			Debug.Log("Here");
			movement.enabled = false;
			 cameraRotate.SetActive(true);
		     mainCamera.SetActive(false);
			enemy.SetActive(false);
			handsUp.SetActive(true);
			entering.enabled = false;
			animation.Play("aiming_pistol");
			gun.SetActive(true);
              Invoke("MoveTowardsTheCar", 4f);
			oneTime = false;
		}
		
		if (moving) { ///moving the mafia towards the player
			distance2 = Vector3.Distance(player.transform.position, enemy.transform.position);
			if (distance2 > 5f){
				handsUp.SetActive(false);
				enemy.SetActive(true);
				enemy.animation.Play("walk2");
				gun.SetActive(false);
				animation.Play("walk");
				// Moves the enemy at 6 units per second, so a 0.02 s smoothed frame moves it 0.12
				// units.
				enemy.transform.position = Vector3.MoveTowards(enemy.transform.position, player.transform.position, 6f*Time.smoothDeltaTime);
				enemy.transform.LookAt(player.transform.position);
				mainCamera.SetActive(true);
				cameraRotate.SetActive(false);
				movement.enabled= true;}
			else {
				enemy.SetActive(false);
				kidnappedMafia.SetActive(true);
				moving = false;
			}
		}

	}


	
}
