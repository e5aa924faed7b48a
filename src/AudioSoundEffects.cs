using UnityEngine;

public class AudioSoundEffects : MonoBehaviour {

    RoadCarMovement road;
	public AudioClip femaleShout;
	// Use this for initialization
	void Start () {
		road = FindObjectOfType (typeof(RoadCarMovement)) as RoadCarMovement;
  }
	
	// Update is called once per frame
	void Update () {
	}

	public void FemaleSound() {
		audio.PlayOneShot (femaleShout, 1);
		}
}
