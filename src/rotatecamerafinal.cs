using UnityEngine;

public class rotatecamerafinal : MonoBehaviour {
	public GameObject mafia;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		gameObject.transform.Translate (Time.smoothDeltaTime * 2, 0f,0f);
		gameObject.transform.Rotate (0f, Time.smoothDeltaTime * 4, 0f,Space.World);
		// LookAt runs last, so the frame always ends facing mafia despite the world-space yaw of 4
		// degrees/s.
		gameObject.transform.LookAt (mafia.transform.position);
	}
}
