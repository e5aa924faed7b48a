using UnityEngine;

public class MoveCameraScript : MonoBehaviour
{

		// Use this for initialization
		void Start ()
		{

		}
	
		// Update is called once per frame
		void Update ()
		{
				// Writes a log line on every frame and does nothing else.
				Debug.Log ("Field of view is here");
		}
}
