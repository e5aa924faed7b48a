/*
 * Drives a road car along a loop of waypoints and kills the player when the car gets close while
 * the entering trigger is active. Each frame it checks the distance to the target, casts a forward
 * ray to hold the car still behind a car front or the player, and then steers toward the current
 * waypoint, stepping to the next one once it is within 5 units. The static stop flag is shared by
 * every instance.
 */
using UnityEngine;

public class RoadCarMovement : MonoBehaviour {

	public GameObject[] point1;
	public GameObject point2;

	public GameObject point3;
	public GameObject point4;

	public GameObject RoadCar;

	GameObject player;

	float distance;

	DieScript die;

	bool counterzero;

	int counter;

	float rayCastMove;

	bool oneTime;

	EnteringCollider entering;

	audioEffects audio2;

	public AudioClip[] audioShots;

	int audioCounter;

	bool playAudioClip;

	public AudioClip music;

	public GameObject jeepCar;

	bool WhatTHE;

	public bool soundEffects;

	public GameObject audioeffects2;

	public bool stopMovement2;

	/// <summary>
	/// Static, so StopMovement on any instance halts every car, and any instance's Start clears it
	/// for all of them.
	/// </summary>
	static bool stop;

	bool carInTheFront;

	// Use this for initialization
	void Start () {

		carInTheFront = false;

		RoadCar.SetActive(true);

		rayCastMove = 0;

		audioCounter = 0;

		soundEffects = true;

		stopMovement2 = false;

		stop = false;

		WhatTHE = true;

		counter = 0;

		playAudioClip = true;

		counterzero = true;
		// The distance check below measures against the object tagged "Enemy", which is not the
		// local player tag used by the raycast.
		player = GameObject.FindGameObjectWithTag("Enemy");

		audio2 = FindObjectOfType(typeof(audioEffects)) as audioEffects;

		entering = FindObjectOfType(typeof(EnteringCollider)) as EnteringCollider;

		die = FindObjectOfType(typeof(DieScript)) as DieScript;

		oneTime = true;

		audioeffects2.SetActive (false);
	}

	public void StopMovement()
	{
		stop = true;
	}
	
	// Update is called once per frame
	void Update () {
	
		if(DieScript.gameOver == false)
		{
			if(oneTime)
			{
				// Distance stops updating after the kill, because oneTime is cleared at the same
				// moment.
				distance = Vector3.Distance(player.transform.position, gameObject.transform.position);
			}

			if(entering.makeChild)
			{
				if(playAudioClip)
				{

				}

				// The kill fires at most once per car, and only while entering.makeChild is set.
				if(distance < 2 && oneTime)
				{
					die.DiePlayer();
					DieScript.gameOver = true;
					oneTime = false;
				}

			}

			RaycastHit hit ;

			// The ray starts offset sideways by rayCastMove, points forward tilted slightly
			// upward, and reaches 20 units.
			if(Physics.Raycast(this.transform.position + new Vector3 (rayCastMove,0,0) , this.transform.forward + new Vector3(0,0.1f,0) , out hit , 20 ))
			{

				if(hit.collider.tag == "CarFront" || hit.collider.tag == "Player")
				{
					// Freezing all position and rotation axes holds the car in place until the ray
					// hits nothing.
					gameObject.rigidbody.constraints = RigidbodyConstraints.FreezeRotation
						| RigidbodyConstraints.FreezePositionX
						| RigidbodyConstraints.FreezePositionY
							| RigidbodyConstraints.FreezePositionZ;

					carInTheFront = true;
				}
			}

			else
			{
				// A hit on any other tag leaves both the constraints and carInTheFront as they
				// were.
				carInTheFront = false;

				gameObject.rigidbody.constraints = RigidbodyConstraints.None;

			}

			if(stop == false)
			{

			//1st and 2nd Points
			if(Vector3.Distance(RoadCar.transform.position , point1[counter].transform.position) >= 5 )
			{

				if(!carInTheFront)
				{
				// The car moves at 10 units per second, but the arrival test measures RoadCar's
				// position, not this transform's.
				transform.position = Vector3.MoveTowards(transform.position , point1[counter].transform.position , 10 * Time.deltaTime);
					
				transform.LookAt(point1[counter].transform.position);

				}

			}

			else
			{
				if(this.gameObject.tag == "Jeep")
				{
					Debug.Log(counter);
				}

				counter ++;

				// A Jeep replaces itself with a fresh jeepCar at the first waypoint when it
				// reaches index 2.
				if(this.gameObject.tag == "Jeep" && counter == 2)
				{
					Destroy(gameObject);
					Instantiate(jeepCar, point1[0].transform.position , point1[0].transform.rotation);
				}


				// Indices 0 to 3 are used, so point1 needs at least four entries.
				if(counter > 3)
				{
					counter = 0;
				}
				
			}

			}
		}
	
	}


		


}
