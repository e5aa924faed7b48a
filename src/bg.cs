/*
 * Scales the object to the screen's pixel width and height at start.
 */
using UnityEngine;

public class bg : MonoBehaviour
{
	void Start ()
    {
        gameObject.transform.localScale = new Vector3(Screen.width, Screen.height, 1f);
	}
	
	void Update ()
    {
	}
}
