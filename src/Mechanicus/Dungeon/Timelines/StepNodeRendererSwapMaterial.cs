/*
 * Timeline step that switches every swap-materials component on a 3D node renderer to the material
 * at one index, using the list the base class gathered at construction.
 */
using System.Collections.Generic;
using ZenveVik.Engine3D;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Timelines{
    public class StepNodeRendererSwapMaterial : StepNodeRenderer3D<NodeRendererSwapMaterials>{
        private int indexMaterial;

        public StepNodeRendererSwapMaterial(NodeRenderer3D nodeRenderer, int indexMaterial) : base(nodeRenderer){
            this.indexMaterial = indexMaterial;
        }

        /// <summary>
        /// Each component gets the same index, passed on unchecked; an empty list swaps nothing and
        /// Update still returns true.
        /// </summary>
        protected override void Start(List<NodeRendererSwapMaterials> nodeRenderersType){
            foreach (NodeRendererSwapMaterials renderersType in nodeRenderersType){
                renderersType.Swap(indexMaterial);
            }
        }

        protected override bool Update(List<NodeRendererSwapMaterials> nodeRenderersType, float deltaTime){
            return true;
        }

        protected override void End(List<NodeRendererSwapMaterials> nodeRenderersType){ }
    }
}
