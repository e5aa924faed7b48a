using UnityEngine;

public class rotatetyre : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Spins the tyre 10 degrees per second around its local X axis.
		gameObject.transform.Rotate (Time.deltaTime * 10, 0f, 0f);
	}
}
