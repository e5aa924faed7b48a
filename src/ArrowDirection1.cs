/*
 * Turns this object smoothly toward one of four target transforms, picked by the integer stored
 * under the PlayerPrefs key "Counter". Awake resets that key to 0, and LabelsScript9 advances it
 * to 1.
 */
using UnityEngine;

public class ArrowDirection1 : MonoBehaviour {
	public Transform target;
	public Transform target2;
	public Transform target3;
	public Transform target4;
	public float rotationSpeed;
	// Use this for initialization
	void Start () {
	}
	void Awake(){
		PlayerPrefs.SetInt ("Counter",0);

	}
	// Update is called once per frame
	void Update () {
		if (PlayerPrefs.GetInt ("Counter") == 0) {
		 	 // Slerp by rotationSpeed times deltaTime eases toward the target. With rotationSpeed
		 	 // 2 at 60 fps, each frame closes about 3% of the remaining angle. A Counter value
		 	 // outside 0 to 3 leaves the rotation unchanged.
		 	 transform.rotation=Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(target.position-transform.position),rotationSpeed*Time.deltaTime);
		}
		if (PlayerPrefs.GetInt ("Counter") == 1) {
			transform.rotation=Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(target2.position-transform.position),rotationSpeed*Time.deltaTime);
		}
		if (PlayerPrefs.GetInt ("Counter") == 2) {
			transform.rotation=Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(target3.position-transform.position),rotationSpeed*Time.deltaTime);
		}
		if (PlayerPrefs.GetInt ("Counter") == 3) {
			Debug.Log(3);
			transform.rotation=Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(target4.position-transform.position),rotationSpeed*Time.deltaTime);
		}
	}
}
