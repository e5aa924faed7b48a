using UnityEngine;

public class lightChange : MonoBehaviour {
	public GameObject light1;
	public GameObject light2;
	bool light;
	// Use this for initialization
	void Start () {
		light = true;
		light1.SetActive (true);
		light2.SetActive (false);
		// Swaps the two lights every 2 seconds, with the first swap 2 seconds after Start.
		InvokeRepeating ("ChangingLights", 2f, 2f);
	}
	void ChangingLights(){
		if (light) {
			light1.SetActive (false);
			light2.SetActive (true);
		} else {
			light1.SetActive (true);
			light2.SetActive (false);
		}
		light = !light;
	}
	// Update is called once per frame
	void Update () {
		
	}
}
