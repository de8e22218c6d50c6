/*
 * Indexes which renderers under this object use each shared material, and on request gives each of
 * those renderers its own copy of that material. Initialize builds the renderer index.
 * GetMaterials, which subclasses call, makes the copies the first time a material is requested and
 * returns the cached copies after that.
 */
using Sirenix.OdinInspector;
using System.Collections.Generic;
using UnityEngine;

namespace ZenveVik.Engine3D
{
    public abstract class NodeRendererMaterialLibrary : NodeRenderer3DType
    {
        [ShowInInspector, DisableInEditorMode, DisableInPlayMode]
        private Dictionary<Material, List<Renderer>> rendererLibrary = new Dictionary<Material, List<Renderer>>();
        [ShowInInspector, DisableInEditorMode, DisableInPlayMode]
        private Dictionary<Material, List<Material>> materialLibrary = new Dictionary<Material, List<Material>>();

        public override void Initialize(NodeRenderer3D nodeRenderer)
        {
            base.Initialize(nodeRenderer);

            Renderer[] renderers = GetComponentsInChildren<Renderer>(true);
            List<Renderer> rendererList;

            foreach (Renderer renderer in renderers)
            {
                foreach (Material mat in renderer.sharedMaterials)
                {
                    if (mat == null)
                    {
                        continue;
                    }
                    // A renderer that uses the same material in two slots is listed twice here.
                    rendererLibrary.TryGetValue(mat, out rendererList);
                    if (rendererList == null)
                    {
                        rendererList = new List<Renderer>();
                        rendererLibrary.Add(mat, rendererList);
                    }
                    rendererList.Add(renderer);
                }
            }
        }

        /// <summary>
        /// This is an iterator, so nothing is copied until the result is enumerated. A material
        /// that Initialize did not find yields nothing.
        /// </summary>
        protected IEnumerable<Material> GetMaterials(Material sharedMaterial)
        {
            List<Renderer> renderers;
            rendererLibrary.TryGetValue(sharedMaterial, out renderers);
            if (renderers == null || renderers.Count == 0) yield break;

            List<Material> materials;
            materialLibrary.TryGetValue(sharedMaterial, out materials);
            if (materials == null)
            {
                materials = new List<Material>();
                materialLibrary.Add(sharedMaterial, materials);

                foreach (Renderer renderer in renderers)
                {
                    // sharedMaterials returns a copy of the array, so the changed slots take
                    // effect only when assigned back below.
                    Material[] slots = renderer.sharedMaterials;
                    int index = 0;
                    // A renderer listed twice finds no match on its second pass, because its slots
                    // already hold copies, so no extra copies are made.
                    foreach (Material material in renderer.sharedMaterials)
                    {
                        if (material == sharedMaterial)
                        {
                            // Only the matching slot gets a per-renderer instance, so changes made to
                            // it no longer touch the shared asset.
                            slots[index] = new Material(sharedMaterial);
                            materials.Add(slots[index]);
                        }
                        index++;
                    }
                    renderer.sharedMaterials = slots;
                }
            }

            // Later calls return these same copies without copying again.
            foreach (Material material in materials)
            {
                yield return material;
            }
        }
    }
}
