/*
 * Each frame copies the static startMeasuring flag onto this object's Busted component, and in
 * scene Level21 also enables MovePolice while the flag is set. In Level18 it stops this object's
 * audio every frame.
 */
using UnityEngine;

public class MeasuringDistance : MonoBehaviour
{
		private GameObject player;
		private MovePolice movePolice;
		public static bool startMeasuring;
		// Use this for initialization
		void Start ()
		{
				movePolice = FindObjectOfType (typeof(MovePolice)) as MovePolice;
				
				 
		}
	
		// Update is called once per frame
		void Update ()
		{
		

				if (startMeasuring) {

					if (Application.loadedLevelName == "Level21") {
						movePolice.enabled = true;
					}
						gameObject.GetComponent<Busted> ().enabled = true;
				} else {
						gameObject.GetComponent<Busted> ().enabled = false;

				}
				if (Application.loadedLevelName == "Level18") {
						audio.Stop ();
				}

		}

		public void ActivatePoliceMovement ()
		{
				gameObject.GetComponent<MovePolice> ().enabled = true;

		}
}
