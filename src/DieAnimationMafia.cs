/*
 * Works like the plain die animation, with two differences: it detaches the magicEffect object
 * before destroying the character, and it leaves LabelsScript10 untouched. The trigger is the
 * CarFront object coming within 2 units, which spawns a ragdoll for 4 seconds and plays a sound
 * through the main camera.
 */
using UnityEngine;

public class DieAnimationMafia : MonoBehaviour {
	private GameObject player;
	private float distance;
	private bool gameover;
	private Actions action;
	public GameObject mainCamera;
	public GameObject sportyRagd;
	public GameObject magicEffect;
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
						// Destroying a parent also destroys its children, so unparenting keeps the
						// effect in the scene after this object is destroyed below.
						magicEffect.transform.parent=null;
						GameObject tempRagdollMan = (GameObject)Instantiate (sportyRagd, gameObject.transform.position, gameObject.transform.rotation);
						Destroy (gameObject);
						Destroy (tempRagdollMan, 4);
						mainCamera.GetComponent<AudioSoundEffects> ().FemaleSound ();
						oneTime = false;
				}
	}
}
