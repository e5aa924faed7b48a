/*
 * Moves this object toward point1 at speed units per second. Car is hidden only when its distance
 * to point1 is exactly zero.
 */
using UnityEngine;

public class LorryMovement : MonoBehaviour
{
		public GameObject point1;
		public int speed;
		public GameObject Car;
		// Use this for initialization
		void Start ()
		{
				Car.SetActive (true);
		}
	
		// Update is called once per frame
		void Update ()
		{
				if (Vector3.Distance (point1.transform.position, Car.transform.position) <= 0.0f) {
						Car.SetActive (false);

				}
						transform.position = Vector3.MoveTowards (transform.position, point1.transform.position, speed * Time.deltaTime);
		}
		void OnCollisonEnter (Collision collision)
		{
				if (collision.gameObject.tag == "Player") {
						
				}
		}
}
