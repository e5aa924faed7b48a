/*
 * Plays the aiming_pistol clip on the legacy Animation component every frame.
 */
using UnityEngine;

public class animationtester : MonoBehaviour
{

	void Start ()
    {
	
	}
	
	void Update ()
    {
       gameObject.animation.Play("aiming_pistol");
	}
}
