using UnityEngine;

/// <summary>
/// Drives this object along a smooth path through the children of SplineRoot, in their order, over
/// Duration seconds. The SplineInterpolator beside it does the moving; this sets it up the first time
/// the controller is enabled. Disabling either component stops the object where it is, and enabling
/// both again carries on from there.
/// </summary>
[RequireComponent (typeof(SplineInterpolator))]
public class SplineController : MonoBehaviour
{
	public GameObject SplineRoot;
	public float Duration = 10.0f;
	public eOrientationMode OrientationMode = eOrientationMode.NODE;
	public eWrapMode WrapMode = eWrapMode.ONCE;

	/// <summary>
	/// Called once when a ONCE run reaches the last node. A property, so the serializer leaves it alone.
	/// </summary>
	public OnEndCallback EndCallback { get; set; }

	// Start waits until the controller is first enabled, so the nodes are read then.
	void Start ()
	{
		SplineInterpolator interpolator = gameObject.GetComponent<SplineInterpolator> ();
		if (interpolator == null) {
			interpolator = gameObject.AddComponent<SplineInterpolator> ();
		}
		// A looping path is closed, so starting over runs on smoothly from the last node to the first.
		eEndPointsMode endPoints = WrapMode == eWrapMode.LOOP ? eEndPointsMode.AUTOCLOSED : eEndPointsMode.AUTO;
		interpolator.SetupSpline (this, GetNodes (), endPoints);
	}

	Transform[] GetNodes ()
	{
		if (SplineRoot == null) {
			return new Transform[0];
		}
		Transform root = SplineRoot.transform;
		Transform[] nodes = new Transform[root.childCount];
		for (int i = 0; i < nodes.Length; i++) {
			nodes [i] = root.GetChild (i);
		}
		return nodes;
	}
}
