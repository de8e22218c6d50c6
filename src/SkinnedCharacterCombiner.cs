/*
 * Merges all child skinned meshes into one SkinnedMeshRenderer on this object at start. It moves
 * the object to the origin, collects each child mesh with its world matrix and bone weights, and
 * destroys the child objects. It then builds one mesh skinned to the first renderer's bones, with
 * bind poses taken from those bones and this object. Finally it assigns a new Diffuse material and
 * moves the object back.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SkinnedCharacterCombiner : MonoBehaviour
{
	private void Start()
	{
		Vector3 position = base.transform.position;
		// At the origin, child world matrices and bind poses are relative to this object, so the
		// merged mesh lines up once the position is restored.
		base.transform.position = Vector3.zero;
		SkinnedMeshRenderer[] renderers = GetComponentsInChildren<SkinnedMeshRenderer>();
		int subMeshCount = 0;
		List<Transform> allBones = new List<Transform>();
		List<BoneWeight> allBoneWeights = new List<BoneWeight>();
		List<CombineInstance> combineInstances = new List<CombineInstance>();
		foreach (SkinnedMeshRenderer inputMeshRenderer in renderers)
		{
			subMeshCount += inputMeshRenderer.sharedMesh.subMeshCount;
		}
		// Throws when no child skinned renderers exist.
		SkinnedMeshRenderer firstRenderer = renderers[0];
		for (int i = 0; i < renderers.Length; i++)
		{
			SkinnedMeshRenderer meshRenderer = renderers[i];
			BoneWeight[] boneWeights = meshRenderer.sharedMesh.boneWeights;
			// Weights are appended in renderer order, as CombineMeshes appends vertices, and keep
			// their bone indices, so every part must index the first renderer's bone list.
			foreach (BoneWeight boneWeight in boneWeights)
			{
				BoneWeight weight = boneWeight;
				allBoneWeights.Add(weight);
			}
			CombineInstance combineInstance = default(CombineInstance);
			combineInstance.mesh = meshRenderer.sharedMesh;
			combineInstance.transform = meshRenderer.transform.localToWorldMatrix;
			combineInstances.Add(combineInstance);
			// Destroy is deferred to the end of the frame, so the remaining loop still reads each
			// renderer.
			UnityEngine.Object.Destroy(meshRenderer.gameObject);
		}
		Transform[] bones = firstRenderer.bones;
		foreach (Transform bone in bones)
		{
			allBones.Add(bone);
		}
		List<Matrix4x4> bindposes = new List<Matrix4x4>();
		for (int k = 0; k < allBones.Count; k++)
		{
			// Bind pose is bone world-to-local times this object's local-to-world, taken while the
			// object sits at the origin.
			bindposes.Add(allBones[k].worldToLocalMatrix * base.transform.localToWorldMatrix);
		}
		SkinnedMeshRenderer combinedRenderer = base.gameObject.AddComponent<SkinnedMeshRenderer>();
		combinedRenderer.sharedMesh = new Mesh();
		combinedRenderer.sharedMesh.CombineMeshes(combineInstances.ToArray(), mergeSubMeshes: true, useMatrices: true);
		Material sharedMaterial = new Material(Shader.Find("Diffuse"));
		combinedRenderer.sharedMaterial = sharedMaterial;
		combinedRenderer.rootBone = allBones[0];
		combinedRenderer.bones = allBones.ToArray();
		combinedRenderer.sharedMesh.boneWeights = allBoneWeights.ToArray();
		combinedRenderer.sharedMesh.bindposes = bindposes.ToArray();
		combinedRenderer.sharedMesh.RecalculateBounds();
		base.transform.position = position;
	}
}
