/*
 * Plays the applause2 clip on the legacy Animation component every frame.
 */
using UnityEngine;

public class audienceanimations : MonoBehaviour
{

	void Start () 
    {
	
	}
	
	void Update ()
    {
         gameObject.animation.Play("applause2");
	}
}
