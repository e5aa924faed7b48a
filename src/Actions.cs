using UnityEngine;

/// <summary>
/// Written for this project in place of the game's missing class, from what its callers ask of it.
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
