using UnityEngine;

/// <summary>
/// While enabled, moves this object's local position by a small random offset every frame.
/// Disabling it puts the local position back where it was when the shaking began.
/// </summary>
public class CameraShake : MonoBehaviour
{
	// Largest offset on each axis, in units.
	private float shakeAmount = 0.3f;
	private Vector3 originalPosition;
	private bool shaking;

	void OnEnable ()
	{
		originalPosition = transform.localPosition;
		shaking = false;
	}

	void Update ()
	{
		// Taken again on the first shaken frame, so an object placed after being enabled
		// (as a scene is built) is put back where it was placed, not where it was created.
		if (!shaking) {
			originalPosition = transform.localPosition;
			shaking = true;
		}
		transform.localPosition = originalPosition + new Vector3 (Random.Range (-shakeAmount, shakeAmount), Random.Range (-shakeAmount, shakeAmount), Random.Range (-shakeAmount, shakeAmount));
	}

	void OnDisable ()
	{
		// Nothing moved if no frame ran while enabled, so there is nothing to put back.
		if (shaking) {
			transform.localPosition = originalPosition;
			shaking = false;
		}
	}
}
