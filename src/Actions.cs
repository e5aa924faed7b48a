using UnityEngine;

/// <summary>
/// Written for this project in place of the game's missing class, from what its callers ask of it.
/// Sets this object's Animator parameters for the idle and sitting poses.
/// </summary>
public class Actions : MonoBehaviour
{
	private Animator anim;

	/// <summary>
	/// Idle: the Animator's "Speed" goes to 0.
	/// </summary>
	public void Stay ()
	{
		if (GetAnimator () != null) {
			anim.SetFloat ("Speed", 0.0f);
		}
	}

	/// <summary>
	/// Sitting: the Animator's "Sitting" goes on.
	/// </summary>
	public void Sitting ()
	{
		if (GetAnimator () != null) {
			anim.SetBool ("Sitting", true);
		}
	}

	// Looked up when first needed, since callers may reach this before its Start has run.
	Animator GetAnimator ()
	{
		if (anim == null) {
			anim = gameObject.GetComponent<Animator> ();
		}
		return anim;
	}
}
