/*
 * Swaps the attached character for a ragdoll when the object tagged CarFront comes within 2 units.
 * While oneTime is true, the distance is measured every frame. On the first close approach, the
 * script spawns the ragdoll at the same pose, destroys the character, plays the female sound
 * through the main camera's AudioSoundEffects and clears LabelsScript10.oneTime.
 */
using UnityEngine;

public class DieAnimation : MonoBehaviour {
	private GameObject player;
	private float distance;
	private bool gameover;
	private Actions action;
	public GameObject mainCamera;
	public GameObject sportyRagd;
	private bool oneTime;
	private AudioSoundEffects audioEffects;
	// Use this for initialization
	void Start () {
		player = GameObject.FindGameObjectWithTag("CarFront");
		gameover=false;
		action=FindObjectOfType(typeof(Actions)) as Actions;
		oneTime=true;
	}
	void GameOver(){
	}
	// Update is called once per frame
	void Update () {
		if (oneTime) {
						distance = Vector3.Distance (player.transform.position, gameObject.transform.position);
				}
		if (distance < 2f && oneTime) {
						Invoke ("GameOver", 1f);
						LabelsScript10.oneTime = false;
						GameObject tempRagdollMan = (GameObject)Instantiate (sportyRagd, gameObject.transform.position, gameObject.transform.rotation);
						Destroy (gameObject);
						// Destroy(gameObject) takes effect at the end of the frame, so the lines
						// after it still run; the ragdoll is removed 4 seconds later.
						Destroy (tempRagdollMan, 4);
						mainCamera.GetComponent<AudioSoundEffects> ().FemaleSound ();
						oneTime = false;
				}
	}
}
