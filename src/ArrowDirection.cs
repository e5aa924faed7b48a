using UnityEngine;

public class ArrowDirection : MonoBehaviour {
	public Transform target;
	public Transform player;
	public float rotationSpeed;
	// Use this for initialization
	void Start () {
		player = GameObject.FindWithTag ("Player").transform;
	}
	// Update is called once per frame
	void Update () {
		
		// Slerp clamps its factor to 1, so when rotationSpeed * deltaTime reaches 1 the arrow
		// snaps to the target in a single frame.
		transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (target.position - transform.position), rotationSpeed * Time.deltaTime);
	}
}
