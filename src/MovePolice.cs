using UnityEngine;

public class MovePolice : MonoBehaviour
{
		private GameObject playerCar;
		private GameObject mafia;
		private Vector3[] points;
		private int counter;
		private int counter2;
		public static bool startMoving;
		public static bool cancellingInvoke;
		public static bool destroying;
		
		// Use this for initialization
		void Start ()
		{
				destroying = false;
				playerCar = GameObject.FindGameObjectWithTag ("Player");
				mafia = GameObject.FindGameObjectWithTag ("Enemy");
				// This is a ring of the player's past positions. The counters wrap once they pass
				// 28, so indices 0 to 28 are used.
				points = new Vector3[30];
				// The first sample comes after 2 s, and then one every 2 s. startMoving is set
				// only by that first sample, so the car never chases unfilled slots.
				InvokeRepeating ("FollowThePlayer", 2.0f, 2.0f);
				counter = 0;
				counter2 = 0;
				startMoving = false;
				cancellingInvoke = false;
		}
		void FollowThePlayer ()
		{
				startMoving = true;
				if (counter > 28) {
						counter = 0;
				}
				points [counter] = playerCar.transform.position;
				counter++;

		}
	
		// Update is called once per frame
		void Update ()
		{
				if (cancellingInvoke) {
						CancelInvoke ("FollowThePlayer");
				}
				if (startMoving) {
						gameObject.GetComponent<Busted> ().enabled = true;
						if (counter2 > 28) {
								counter2 = 0;
						}
						float distance = Vector3.Distance (transform.position, playerCar.transform.position);
						
						// The car drives to the current point at 10 units/s and faces it. Within 10
						// units it moves on to the next point, once that one has been sampled.
						if (Vector3.Distance (transform.position, points [counter2]) > 10.0f) {
								transform.position = Vector3.MoveTowards (transform.position, points [counter2], Time.smoothDeltaTime * 10.0f);
								transform.LookAt (points [counter2]);
						} else if (counter2 != counter - 1) {
								counter2++;
						}
						
				} else {
						gameObject.GetComponent<Busted> ().enabled = false;
				}
		}
}
