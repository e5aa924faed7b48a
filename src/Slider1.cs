using UnityEngine;

public class Slider1 : MonoBehaviour {

	int tilting;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// A positive Sens multiplies the tilt and a negative one divides it: 3 triples it, -2
		// halves it. 0 gives no movement.
		tilting = PlayerPrefs.GetInt("Sens");
		
		if(tilting >= 0)
		{
			transform.Translate(Input.acceleration.x * tilting ,0 , 0);
		}
		
		else if(tilting < 0)
		{
			transform.Translate(Input.acceleration.x / -tilting,0 , 0);
		}

	}
}
