using UnityEngine;

public class blastSound : MonoBehaviour {
	public AudioClip explosion;
	// Use this for initialization
	void Start () {
		Debug.Log("Play Explosion");
		audio.PlayOneShot(explosion, 1.0f);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
