using UnityEngine;

/// <summary>
/// Sets this object's Animator parameters for the idle and sitting poses.
/// </summary>
public class Actions : MonoBehaviour
{
	/// <summary>
	/// Idle: the Animator's "Speed" goes to 0.
	/// </summary>
	public void Stay ()
	{
		gameObject.GetComponent<Animator> ().SetFloat ("Speed", 0.0f);
	}

	/// <summary>
	/// Sitting: the Animator's "Sitting" goes on.
	/// </summary>
	public void Sitting ()
	{
		gameObject.GetComponent<Animator> ().SetBool ("Sitting", true);
	}
}
