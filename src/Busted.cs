using UnityEngine;

/// <summary>
/// Sits on a police car. While it is enabled, the car coming within 12 units of the player's car
/// (the object tagged "Player") busts the player through EnteringCollider.Busted, a single time.
/// MovePolice and MeasuringDistance switch it on and off.
/// </summary>
public class Busted : MonoBehaviour
{
	private GameObject playerCar;
	private EnteringCollider enteringCollider;
	private bool busted;

	// Start waits until the component is first enabled.
	void Start ()
	{
		busted = false;
		playerCar = GameObject.FindGameObjectWithTag ("Player");
		enteringCollider = FindObjectOfType (typeof(EnteringCollider)) as EnteringCollider;
	}

	// Update only runs while enabled, so a disabled Busted never busts.
	void Update ()
	{
		if (!busted && Vector3.Distance (transform.position, playerCar.transform.position) < 12.0f) {
			busted = true;
			enteringCollider.Busted ();
		}
	}
}
