using UnityEngine;

/// <summary>
/// Moves this object along a Catmull-Rom curve through the nodes its SplineController gives it, and
/// reads the controller's Duration, WrapMode and OrientationMode as it goes. It moves only while both
/// it and the controller are enabled.
/// </summary>
public class SplineInterpolator : MonoBehaviour
{
	private SplineController controller;
	// The nodes passed through, with one more point before the first and after the last that shape
	// the curve's two ends.
	private Vector3[] points;
	// The rotation of each node passed through.
	private Quaternion[] rotations;
	// Where each node passed through falls in the run, 0 to 1, by the straight distance between
	// nodes, so the speed stays about even however the nodes are spaced.
	private float[] marks;
	private float elapsed;
	private bool running;

	/// <summary>
	/// Takes the nodes, starts the run from the first node and places the object there. AUTO makes up
	/// the end points by extending the first and last segments; AUTOCLOSED returns to the first node.
	/// </summary>
	public void SetupSpline (SplineController owner, Transform[] nodes, eEndPointsMode endPoints)
	{
		controller = owner;
		elapsed = 0.0f;
		running = false;
		int count = nodes.Length;
		if (count < 2) {
			// One node is a place to stand, not a path.
			if (count == 1) {
				transform.position = nodes [0].position;
				transform.rotation = nodes [0].rotation;
			}
			return;
		}
		bool closed = endPoints == eEndPointsMode.AUTOCLOSED;
		int pathCount = closed ? count + 1 : count;
		points = new Vector3[pathCount + 2];
		rotations = new Quaternion[pathCount];
		for (int i = 0; i < pathCount; i++) {
			Transform node = nodes [i % count];
			points [i + 1] = node.position;
			rotations [i] = node.rotation;
		}
		if (closed) {
			points [0] = nodes [count - 1].position;
			points [pathCount + 1] = nodes [1].position;
		} else {
			points [0] = 2.0f * points [1] - points [2];
			points [pathCount + 1] = 2.0f * points [pathCount] - points [pathCount - 1];
		}
		marks = new float[pathCount];
		float total = 0.0f;
		for (int i = 1; i < pathCount; i++) {
			total += Vector3.Distance (points [i], points [i + 1]);
			marks [i] = total;
		}
		for (int i = 1; i < pathCount; i++) {
			marks [i] = total > 0.0f ? marks [i] / total : (float)i / (pathCount - 1);
		}
		running = true;
		Place (0.0f);
	}

	void Update ()
	{
		if (!running || controller == null || !controller.enabled) {
			return;
		}
		elapsed += Time.deltaTime;
		float duration = controller.Duration;
		if (elapsed < duration) {
			Place (elapsed / duration);
		} else if (controller.WrapMode == eWrapMode.LOOP && duration > 0.0f) {
			elapsed = elapsed % duration;
			Place (elapsed / duration);
		} else {
			// ONCE: stop on the last node and report the end a single time.
			Place (1.0f);
			running = false;
			if (controller.EndCallback != null) {
				controller.EndCallback ();
			}
		}
	}

	// Puts the object at fraction f (0 to 1) of the run.
	void Place (float f)
	{
		int k = 0;
		while (k < marks.Length - 2 && f >= marks [k + 1]) {
			k++;
		}
		float span = marks [k + 1] - marks [k];
		float t = span > 0.0f ? Mathf.Clamp01 ((f - marks [k]) / span) : 1.0f;
		Vector3 p0 = points [k];
		Vector3 p1 = points [k + 1];
		Vector3 p2 = points [k + 2];
		Vector3 p3 = points [k + 3];
		// Catmull-Rom: a Hermite curve from p1 to p2 whose tangents come from the neighbouring points.
		Vector3 b = p2 - p0;
		Vector3 c = 2.0f * p0 - 5.0f * p1 + 4.0f * p2 - p3;
		Vector3 d = 3.0f * p1 - p0 - 3.0f * p2 + p3;
		transform.position = 0.5f * (2.0f * p1 + b * t + c * (t * t) + d * (t * t * t));
		if (controller.OrientationMode == eOrientationMode.NODE) {
			transform.rotation = Quaternion.Slerp (rotations [k], rotations [k + 1], t);
		} else {
			// TANGENT: face along the curve.
			Vector3 tangent = b + c * (2.0f * t) + d * (3.0f * t * t);
			if (tangent.sqrMagnitude > 0.000001f) {
				transform.LookAt (transform.position + tangent);
			}
		}
	}
}
