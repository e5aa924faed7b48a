/*
 * Asks Unity to cap rendering at 60 frames per second on start.
 */
using UnityEngine;

public class SetFPS : MonoBehaviour
{
	void Start ()
	{
		Application.targetFrameRate = 60;
	}
	void Update ()
	{

	}
}
