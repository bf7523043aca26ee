// Stand-in for the mesh-effect asset's PSMeshRendererUpdater, which no registry serves.
using UnityEngine;

public class PSMeshRendererUpdater : MonoBehaviour
{
	public GameObject meshObject;

	public void UpdateMeshEffect(GameObject obj)
	{
		meshObject = obj;
	}
}
