/*
 * Switches every listed renderer to the material at a chosen index in a serialized list.
 */
using ZenveVik.Engine3D;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    public class NodeRendererSwapMaterials : NodeRenderer3DType
    {
        [SerializeField]
        List<Renderer> renderers = new List<Renderer>();
        [SerializeField]
        List<Material> materials = new List<Material>();

        public void Swap(int index)
        {
            // Indices at or past the count are ignored. With 3 materials, Swap(3) does nothing.
            if (index >= materials.Count) return;
            foreach (Renderer rend in this.renderers) rend.material = this.materials[index];
        }
    }
}
