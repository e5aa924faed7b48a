/*
 * Checks that ExampleClass, after one frame, gives its own object a mesh that joins its children's
 * meshes as they stand, and deactivates the children while the parent stays active.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MeshCombineTests : GameTest
{
	[Fact]
	public void CombinesTheChildrensMeshesWhereTheyStoodAndHidesThem ()
	{
		var parent = Make ("Combined", null, 10).AddComponent<ExampleClass> ().gameObject;
		// A stands at x 1 and B at y 2, so their two-point meshes start at different places.
		var children = new [] { Make ("A", null, 1), Make ("B", null, 0, 2) };
		foreach (GameObject child in children) {
			child.transform.parent = parent.transform;
			child.AddComponent<MeshFilter> ().sharedMesh = new Mesh { vertices = new [] { Vector3.zero, Vector3.up } };
		}
		// B's scale of 3 stretches its unit segment, so its points land at y 2 and y 2 + 3 = 5.
		children [1].transform.localScale = new Vector3 (3, 3, 3);
		Host.Frame ();
		// The combined mesh is drawn with the object's own transform, which is 10 units along x.
		Assert.Equal (new [] { new Vector3 (1, 0, 0), new Vector3 (1, 1, 0), new Vector3 (0, 2, 0), new Vector3 (0, 5, 0) },
			parent.GetComponent<MeshFilter> ().mesh.vertices.Select (v => parent.transform.localToWorldMatrix.MultiplyPoint3x4 (v)));
		Assert.True (parent.activeSelf);
		Assert.DoesNotContain (children, c => c.activeSelf);
	}
}
