using UnityEngine;

public class BombingtheBuilding : MonoBehaviour {
		 GameObject mafia;
    public GameObject insCamera;
    public GameObject animMafia;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnTriggerEnter() {
				
    }
}
