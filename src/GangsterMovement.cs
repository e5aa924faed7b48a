/*
 * Moves this object toward points[0] and then points[1] at 8 units per second, treating a point as
 * reached within 3 units. On first reaching points[1] it spawns a copy of the inactive gangster
 * template, stops, and after 3 seconds calls Restore, which restores the StayHere camera and
 * destroys the copy.
 */
using UnityEngine;

public class GangsterMovement : MonoBehaviour {
	
	public GameObject[] points;		
	int counter;
	public GameObject gangster;

	bool oneTime;
	bool stopCar;

	
	StayHere stay;
	
	GameObject instantiategang;
	// Use this for initialization
	void Start () 
	{
		counter = 0;

		gangster.SetActive (false);
		
		oneTime = true;

		stopCar = false;

		
		stay = FindObjectOfType (typeof(StayHere)) as StayHere;
	}
	
	void Restore ()
	{
		stay.RestoreCamera ();
		Destroy (instantiategang);
	}
	// Update is called once per frame
	void Update ()
	{
		if (stopCar)
			gangster.SetActive (true);
		
		
		
		if (!stopCar) {
			
			if (Vector3.Distance (transform.position, points [counter].transform.position) > 3) {
				transform.position = Vector3.MoveTowards (transform.position, points [counter].transform.position, 8 * Time.smoothDeltaTime);
			} else {
				Debug.Log ("U are Here");
				
				if (counter == 1 && oneTime) {
					Debug.Log ("Im Here");
					instantiategang = Instantiate (gangster, gangster.transform.position, gangster.transform.rotation) as GameObject;
					instantiategang.SetActive (true);	
					Invoke ("Restore", 3.0f);
					
					oneTime = false;
					
					stopCar = true;
				}
				// counter stops at 1, so points past index 1 are never used.
				if (counter < 1)
					counter += 1;
				
			}
		}
	}
}
