using UnityEngine;
using Xunit;

public class MeshCombineTests : GameTest
{
	[Fact]
	public void CombinesTheChildrensMeshesInWorldSpaceAndHidesThem ()
	{
		var parent = Make ("Combined", null, 10).AddComponent<ExampleClass> ().gameObject;
		var children = new [] { Make ("A", null, 1), Make ("B", null, 0, 2) };
		foreach (GameObject child in children) {
			child.transform.parent = parent.transform;
			child.AddComponent<MeshFilter> ().sharedMesh = new Mesh { vertices = new [] { Vector3.zero, Vector3.up } };
		}
		children [1].transform.localScale = new Vector3 (3, 3, 3);
		Host.Frame ();
		Assert.Equal (new [] { new Vector3 (1, 0, 0), new Vector3 (1, 1, 0), new Vector3 (0, 2, 0), new Vector3 (0, 5, 0) },
			parent.GetComponent<MeshFilter> ().mesh.vertices);
		Assert.True (parent.activeSelf);
		Assert.DoesNotContain (children, c => c.activeSelf);
	}
}
