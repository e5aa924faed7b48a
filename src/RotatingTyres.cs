using UnityEngine;

public class RotatingTyres : MonoBehaviour {

	/// <summary>
	/// Static, so one flag drives every tyre. Start resets it.
	/// </summary>
	public static bool startRotating;

	// Use this for initialization
	void Start () {
	
		startRotating = false;
	}
	
	// Update is called once per frame
	void Update () {
	
		if(startRotating)
		{
			//rotate if the start
			gameObject.transform.Rotate(Time.deltaTime * 500 , 0 , 0);
		}
	}
}
