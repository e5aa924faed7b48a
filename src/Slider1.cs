using UnityEngine;

public class Slider1 : MonoBehaviour {

	int sensitivity;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// A positive Sens multiplies the tilt and a negative one divides it: 3 triples it, -2
		// halves it. 0 gives no movement.
		sensitivity = PlayerPrefs.GetInt("Sens");
		
		if(sensitivity >= 0)
		{
			transform.Translate(Input.acceleration.x * sensitivity ,0 , 0);
		}
		
		else if(sensitivity < 0)
		{
			transform.Translate(Input.acceleration.x / -sensitivity,0 , 0);
		}

	}
}
