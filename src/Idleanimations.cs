/*
 * Each frame calls Stay on the Actions object that was looked up once at start.
 */
using UnityEngine;

public class Idleanimations : MonoBehaviour {
private Animator anim;
private Actions action;
// Use this for initialization
void Start () {
anim = gameObject.GetComponent<Animator>();
action = FindObjectOfType(typeof (Actions)) as Actions;
}

void Update () {
	action.Stay();
}
}
