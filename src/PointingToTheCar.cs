/*
 * Bobs this object along its local z at 1 unit per second while spinning it 100 degrees per second
 * about that axis. Each frame queues a flip of up 0.2 seconds later, so the direction keeps
 * switching back and forth.
 */
using UnityEngine;

public class PointingToTheCar : MonoBehaviour
{
		private EnteringCollider enteringCollider;
		private float movementDown;
		private bool up;
		private float moveUp;
		// Use this for initialization
		void Start ()
		{
				enteringCollider = FindObjectOfType (typeof(EnteringCollider)) as EnteringCollider;
				movementDown = 0.0f;
				moveUp = 0.0f;
				up = true;
		}
	
		// Update is called once per frame
		void Update ()
		{
				if (up) {
						transform.Translate (0.0f, 0.0f, Time.deltaTime * 1.0f);
						Invoke ("ChangePosition", 0.2f);
				}
				else {
						Invoke ("ChangePosition2", 0.2f);
						transform.Translate (0.0f, 0.0f, -Time.deltaTime * 1.0f);
				}
				transform.Rotate (0.0f, 0.0f, Time.deltaTime * 100.0f);
				
		}
		void ChangePosition ()
		{
				up = false;
		}
		void ChangePosition2 ()
		{
				up = true;
		}
}
