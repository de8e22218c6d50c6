/*
 * Timeline step that shows a node's aim target HUD from a source point to a destination, with a
 * vertical offset and an optional material, then reports completion on its first Update.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.HUD;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepHUDINodeAimTarget : Step
    {
        private readonly INode node;
        private readonly Vector3 source;
        private readonly Vector3 destination;
        private readonly float yOffset;
        private readonly Material material;

        /// <summary>
        /// yOffset defaults to 1 and material to null; both are passed to the HUD as given.
        /// </summary>
        public StepHUDINodeAimTarget(INode node, Vector3 source, Vector3 destination, float yOffset = 1f, Material material = null)
        {
            this.node = node;
            this.source = source;
            this.destination = destination;
            this.yOffset = yOffset;
            this.material = material;
        }

        public override void Start()
        {
            var hud = node.Get().Hud.GetHud<HUDAimTarget>();
            hud.Show(source, destination, yOffset, material);
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }
        
        public override void End() {}
    }
}
