/*
 * Merges a character's skinned parts into one SkinnedMeshRenderer at Start. It loads a head prefab
 * from Resources, parents it here, and finds the renderers whose names contain base, body, cabeca,
 * uniform and shirt. The base renderer's bones become the single skeleton. Each part's bone
 * weights are remapped onto that skeleton by bone name, and its UVs are squeezed into the left or
 * right half of the texture. The parts are then combined, and the old part objects are destroyed.
 * The object sits at the origin while this runs and is moved back afterwards.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

public class CharacterAssembler : MonoBehaviour
{
    public string headResource = "Heads/BaseHead";

    void Start()
    {
        ConstructCharacter();
    }

    void ConstructCharacter()
    {
        // Working at the origin makes the bind poses and part matrices captured below relative to
        // the character rather than to its world placement.
        Vector3 initialPosition = transform.position;   // Save the position
        transform.position = Vector3.zero;              // Translate to origin

        // Instantiate head
        GameObject head = Instantiate(Resources.Load(headResource)) as GameObject;
        head.transform.parent = transform;

        SkinnedMeshRenderer[] renderers = GetComponentsInChildren<SkinnedMeshRenderer>();
        SkinnedMeshRenderer smrBase = FindByName(renderers, "base");

        if (smrBase != null)
            Debug.Log("Base mesh successfully loaded with " + smrBase.bones.Length + " bones.");
        else
            Debug.LogError("Base mesh is invalid.");

        List<SkinnedMeshRenderer> skinns = new List<SkinnedMeshRenderer>();
        List<Transform> boneTransforms = new List<Transform>();
        // Maps each bone name to its index in smrBase.bones; names must be unique, because
        // Hashtable.Add throws on a duplicate key.
        Hashtable boneHash = new Hashtable();
        List<BoneWeight> boneWeights = new List<BoneWeight>();

        int c = 0;
        foreach (Transform bt in smrBase.bones)
        {
            boneTransforms.Add(bt);
            boneHash.Add(bt.name, c);
            c++;
        }

        // Precalculate all bind poses
        List<Matrix4x4> bindPoses = new List<Matrix4x4>();

        for (int i = 0; i < boneTransforms.Count; i++)
        {
            // Built from each bone's current world-to-local matrix, so the bones' pose at this
            // moment becomes the rest pose of the merged mesh.
            bindPoses.Add(boneTransforms[i].worldToLocalMatrix * this.transform.worldToLocalMatrix);
        }

        // Setting up base as root
        skinns.Add(smrBase);

        List<CombineInstance> combineInstances = new List<CombineInstance>();

        List<Vector2> uvs = new List<Vector2>();
        Vector2[] uvTemp = null;

        // Insert meshes to combine (body + head + uniform + shirt)
        SkinnedMeshRenderer smrBody = FindByName(renderers, "body");
        {
            // Adapt uV
            uvTemp = smrBody.sharedMesh.uv;
            for (int i = 0; i < uvTemp.Length; i++)
            {
                // Body and head UVs are halved in u to fit the left half of the texture: u = 0.8
                // becomes 0.4.
                uvTemp[i] = new Vector2(uvTemp[i].x * 0.5f, uvTemp[i].y);
            }
            // UVs are appended in the same order as the meshes are added to combineInstances, so
            // they line up with the concatenated vertex list of the combined mesh.
            uvs.AddRange(uvTemp);

            InsertSMRToCombine(smrBody, boneHash, boneWeights, combineInstances);
            skinns.Add(smrBody);

            SkinnedMeshRenderer smrHead = FindByName(renderers, "cabeca");
            {
                // Adapt uV
                uvTemp = smrHead.sharedMesh.uv;
                for (int i = 0; i < uvTemp.Length; i++)
                {
                    uvTemp[i] = new Vector2(uvTemp[i].x * 0.5f, uvTemp[i].y);
                }
                uvs.AddRange(uvTemp);

                InsertSMRToCombine(smrHead, boneHash, boneWeights, combineInstances);
                skinns.Add(smrHead);

                SkinnedMeshRenderer smrUniform = FindByName(renderers, "uniform");
                {
                    // Adapt uV
                    uvTemp = smrUniform.sharedMesh.uv;
                    for (int i = 0; i < uvTemp.Length; i++)
                    {
                        // Uniform and shirt UVs go to the right half of the texture: u = 0.8
                        // becomes 0.5 + 0.4 = 0.9.
                        uvTemp[i] = new Vector2(0.5f + uvTemp[i].x * 0.5f, uvTemp[i].y);
                    }
                    uvs.AddRange(uvTemp);

                    InsertSMRToCombine(smrUniform, boneHash, boneWeights, combineInstances);
                    skinns.Add(smrUniform);

                    SkinnedMeshRenderer smrShirt = FindByName(renderers, "shirt");
                    {
                        // Adapt uV
                        uvTemp = smrShirt.sharedMesh.uv;
                        for (int i = 0; i < uvTemp.Length; i++)
                        {
                            uvTemp[i] = new Vector2(0.5f + uvTemp[i].x * 0.5f, uvTemp[i].y);
                        }
                        uvs.AddRange(uvTemp);

                        InsertSMRToCombine(smrShirt, boneHash, boneWeights, combineInstances);
                        skinns.Add(smrShirt);

                        //Once we have done all the processing Create the new renderer and add our components
                        SkinnedMeshRenderer r = gameObject.AddComponent<SkinnedMeshRenderer>();
                        r.sharedMesh = new Mesh();
                        // Passing true merges every part into a single submesh.
                        r.sharedMesh.CombineMeshes(combineInstances.ToArray(), true);
                        r.sharedMesh.uv = uvs.ToArray();
                        r.bones = boneTransforms.ToArray();
                        r.rootBone = boneTransforms[0];
                        // boneWeights holds one entry per vertex in combine order, matching the
                        // combined mesh, and bindposes is indexed like r.bones.
                        r.sharedMesh.boneWeights = boneWeights.ToArray();
                        r.sharedMesh.bindposes = bindPoses.ToArray();

                        // Delete old head
                        Destroy(smrHead.transform.parent.gameObject);

                        // Delete old renderers
                        foreach(SkinnedMeshRenderer smr in skinns)
                            Destroy(smr.gameObject);

                        r.sharedMesh.RecalculateBounds();

                        transform.position = initialPosition; //Translate back to initial position
                    }
                }
            }
        }
    }

    /// <summary>
    /// Rewrites each vertex's four bone indices from the part's own bones array to base-skeleton
    /// indices by looking up the bone name, and appends the results in vertex order. It then queues
    /// the mesh with its world matrix for combining. A bone name absent from the base skeleton
    /// returns null from the Hashtable, and the int cast then throws.
    /// </summary>
    void InsertSMRToCombine(SkinnedMeshRenderer smr, Hashtable boneHash, List<BoneWeight> boneWeights, List<CombineInstance> combineInstances)
    {
        //Need to fix the bone indexes in the bone weights
        BoneWeight[] bws = smr.sharedMesh.boneWeights;
        foreach (BoneWeight bw in bws)
        {
            BoneWeight nw = bw;
            nw.boneIndex0 = (int)boneHash[smr.bones[bw.boneIndex0].name];
            nw.boneIndex1 = (int)boneHash[smr.bones[bw.boneIndex1].name];
            nw.boneIndex2 = (int)boneHash[smr.bones[bw.boneIndex2].name];
            nw.boneIndex3 = (int)boneHash[smr.bones[bw.boneIndex3].name];
            boneWeights.Add(nw);
        }

        CombineInstance ci;
        ci = new CombineInstance();
        ci.mesh = smr.sharedMesh;
        ci.transform = smr.transform.localToWorldMatrix;
        combineInstances.Add(ci);
    }

    /// <summary>
    /// Returns the first renderer whose name contains the text, so "body" also matches any longer
    /// name that includes it; when nothing matches, it logs an error and returns null.
    /// </summary>
    SkinnedMeshRenderer FindByName(SkinnedMeshRenderer[] source, string name)
    {
        SkinnedMeshRenderer smr = null;

        for (int i = 0; i < source.Length; i++)
        {
            if (source[i].name.Contains(name))
            {
                smr = source[i];
                break;
            }
        }

        if (smr == null)
            Debug.LogError("SkinnedMeshRenderer " + name + " not found.");

        return smr;
    }
}
