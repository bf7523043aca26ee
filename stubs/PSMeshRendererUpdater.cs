// Stand-in for the mesh-effect asset's PSMeshRendererUpdater, which no registry serves.
using UnityEngine;

public class PSMeshRendererUpdater : MonoBehaviour
{
	public void UpdateMeshEffect(GameObject obj)
	{
	}
}
