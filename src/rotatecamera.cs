/*
 * Each frame aims the object tagged CameraRotate at the one tagged HandsUp, then moves it along
 * its local x at one unit per second and yaws it 10 degrees per second.
 */
using UnityEngine;

public class rotatecamera : MonoBehaviour {
	GameObject cameraRotate;
	GameObject mafia;
	  
	// Use this for initialization
	void Start () {
		cameraRotate = GameObject.FindGameObjectWithTag("CameraRotate");
		mafia = GameObject.FindGameObjectWithTag("HandsUp");
		Invoke ("LookAt", 3f);
	}
	
	// Update is called once per frame
	void Update () {
		cameraRotate.transform.LookAt (mafia.transform.position);
		cameraRotate.transform.Translate (Time.smoothDeltaTime * 1, 0f,0f);
		cameraRotate.transform.Rotate (0f, Time.smoothDeltaTime * 10, 0f);
	}
	void LookAt(){
		
	}
}
