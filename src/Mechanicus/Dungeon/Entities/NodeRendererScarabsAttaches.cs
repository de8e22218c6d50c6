/*
 * Collects the renderer's direct children as attach points when the renderer is initialized.
 */
using ZenveVik.Engine3D;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    public class NodeRendererScarabsAttaches : NodeRenderer3DType
    {
        public List<Transform> attachPoints = new List<Transform>();

        public override void Initialize(NodeRenderer3D nodeRenderer)
        {
            base.Initialize(nodeRenderer);
            
            // Retrieving attach points
            // they are the only objects inside of this renderer
            
            for (int i = 0; i < this.transform.childCount; i++)
            {
                // Hierarchy order gives the index order in attachPoints. Grandchildren are not
                // added, and each Initialize call appends to the existing list.
                this.attachPoints.Add(this.transform.GetChild(i));                
            }
        }
    }
}
