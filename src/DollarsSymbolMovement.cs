using UnityEngine;

public class DollarsSymbolMovement : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// In local space it moves 1 unit per second up and forward while turning 100 degrees per
		// second.
		transform.Translate (0, 1  * Time.deltaTime, 1 * Time.deltaTime);
		transform.Rotate (0, 100 * Time.deltaTime, 0);
	}
}
