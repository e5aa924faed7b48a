/*
 * Loops a 4-second cycle: 2 seconds back along local z at 4 units per second, then 2 seconds
 * forward, rolling 30 degrees per second throughout.
 */
using UnityEngine;

public class MoveArrow : MonoBehaviour
{
		private float time1;
		// Use this for initialization
		void Start ()
		{
				time1 = 0.0f;
		}
	
		// Update is called once per frame
		void Update ()
		{
				time1 += Time.deltaTime;
				if (time1 <= 2.0f) {
						transform.Translate (0.0f, 0.0f, -4.0f * Time.deltaTime);
						transform.Rotate (0.0f, 0.0f, 30.0f * Time.deltaTime);
				}
				if (time1 >= 2.0f && time1 <= 4.0f) {
						transform.Translate (0.0f, 0.0f, 4.0f * Time.deltaTime);
						transform.Rotate (0.0f, 0.0f, 30.0f * Time.deltaTime);
				}
				if (time1 >= 4.0f) {
						time1 = 0.0f;
				}
		}
}
