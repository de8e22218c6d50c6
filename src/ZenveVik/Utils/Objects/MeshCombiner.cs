/*
 * At start, merges the meshes of this object and its active children into one mesh here and hides
 * the source objects.
 */
using UnityEngine;

namespace ZenveVik.Utils.Objects
{
	public class MeshCombiner : MonoBehaviour
	{

		private MeshFilter meshFilter;


		void Awake()
		{
			// Ensures a filter and renderer exist here so the combined mesh has somewhere to be
			// drawn.
			meshFilter = GetComponent<MeshFilter>();
			if(meshFilter == null)
			{
				meshFilter = gameObject.AddComponent<MeshFilter>();
			}

			MeshRenderer renderer = GetComponent<MeshRenderer>();
			if(renderer == null)
			{
				renderer = gameObject.AddComponent<MeshRenderer>();
			}
		}


		void Start()
		{
			MeshFilter[] meshFilters = GetComponentsInChildren<MeshFilter>();
			CombineInstance[] combine = new CombineInstance[meshFilters.Length];

			for(int i = 0; i < meshFilters.Length; i++)
			{
				combine[i].mesh = meshFilters[i].sharedMesh;
				// Uses matrices relative to this object, so combined vertices are in its local space.
				combine[i].transform = transform.worldToLocalMatrix * meshFilters[i].transform.localToWorldMatrix;
				meshFilters[i].gameObject.SetActive(false);
			}

			meshFilter.mesh = new Mesh();
			meshFilter.mesh.CombineMeshes(combine);
			// The loop also deactivated this object, whose own filter is among those found, so it
			// is reactivated.
			gameObject.SetActive(true);
		}
	}
}
