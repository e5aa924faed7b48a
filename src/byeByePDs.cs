using UnityEngine;

public class ByeByePDs : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Runs only once. Objects tagged "PD" that are inactive now or created later stay visible.
		GameObject[] allPDs;
		allPDs=GameObject.FindGameObjectsWithTag("PD");
		for(int i=0;i<allPDs.Length;i++){
			allPDs[i].particleEmitter.renderer.enabled=false;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
