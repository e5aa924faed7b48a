using UnityEngine;

public class newAnimations : MonoBehaviour {
	Actions action;
	// Use this for initialization
	void Start () {
		action = FindObjectOfType (typeof(Actions)) as Actions;
		// Calls Sitting on this object's own Actions, not on the one found above.
		gameObject.GetComponent<Actions> ().Sitting ();
		Debug.Log ("Go To Attack");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
