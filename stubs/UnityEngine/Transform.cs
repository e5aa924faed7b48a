// Engine stand-in for Unity: Transform with parents, world and local pose.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum Space { World = 0, Self = 1 }

	public class Transform : Component, IEnumerable
	{
		public Vector3 localPosition = Vector3.zero;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();

		/// <summary>Re-parenting keeps the world pose.</summary>
		public Transform parent {
			get { return parentTransform; }
			// Re-parenting in this stub keeps only the world position and rotation and leaves
			// localScale as it was, whereas Unity also keeps the world scale.
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
				position = p;
				rotation = r;
			}
		}
		public int childCount { get { return children.Count; } }
		public Transform GetChild (int index) { return children [index]; }
		public IEnumerator GetEnumerator () { return children.ToArray ().GetEnumerator (); }

		public Matrix4x4 localToWorldMatrix {
			get {
				Matrix4x4 local = Matrix4x4.TRS (localPosition, localRotation, localScale);
				return parentTransform == null ? local : parentTransform.localToWorldMatrix * local;
			}
		}
		public Matrix4x4 worldToLocalMatrix { get { return localToWorldMatrix.inverse; } }
		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.localToWorldMatrix.MultiplyPoint3x4 (localPosition); }
			set { localPosition = parentTransform == null ? value : parentTransform.localToWorldMatrix.inverse.MultiplyPoint3x4 (value); }
		}
		public Quaternion rotation {
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler (value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public void Translate (float x, float y, float z) { position += rotation * new Vector3 (x, y, z); }
		public void Rotate (float x, float y, float z) { Rotate (x, y, z, Space.Self); }
		public void Rotate (float x, float y, float z, Space relativeTo)
		{
			Quaternion q = Quaternion.Euler (x, y, z);
			if (relativeTo == Space.Self)
				localRotation = localRotation * q;
			else
				rotation = q * rotation;
		}
		public void LookAt (Vector3 target)
		{
			if (target != position)
				rotation = Quaternion.LookRotation (target - position);
		}
		public void LookAt (Transform target) { LookAt (target.position); }

		/// <summary>This object and every descendant, depth first.</summary>
		internal IEnumerable<GameObject> Tree ()
		{
			yield return gameObject;
			foreach (Transform c in children.ToArray ())
				foreach (GameObject g in c.Tree ())
					yield return g;
		}
	}
}
