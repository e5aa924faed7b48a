using UnityEngine;


/// <summary>
/// GetComponentsInChildren also returns this object's own MeshFilter, so the loop below deactivates
/// this object as well.
/// </summary>
[RequireComponent(typeof(MeshFilter))]
[RequireComponent(typeof(MeshRenderer))]
public class ExampleClass : MonoBehaviour
{
    void Start()
    {
        // Fill array of combine instances with the information from the children.
        MeshFilter[] meshFilters = GetComponentsInChildren<MeshFilter>();
        CombineInstance[] combineInstances = new CombineInstance[meshFilters.Length];
        for (int m = 0; m < meshFilters.Length; m++)
        {
            combineInstances[m].mesh = meshFilters[m].sharedMesh;
            combineInstances[m].transform = transform.worldToLocalMatrix * meshFilters[m].transform.localToWorldMatrix;

            // Disable all the child objects
            meshFilters[m].gameObject.SetActive(false);
        }

        // Create a mesh that is a combination of all the others and finally show it.
        transform.GetComponent<MeshFilter>().mesh = new Mesh();
        // Each child's vertices are baked into this object's local space, so the combined mesh,
        // drawn with this object's transform, lies where the children were.
        transform.GetComponent<MeshFilter>().mesh.CombineMeshes(combineInstances);
        // Needed because the loop switched this object off along with its children.
        transform.gameObject.SetActive(true);
    }
}
