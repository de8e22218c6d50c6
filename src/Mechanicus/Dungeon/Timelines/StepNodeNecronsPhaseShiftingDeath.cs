/*
 * Timeline step that runs the Necron death phase shift for a given duration; it derives from Step
 * directly and holds the material renderer itself instead of a node.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Timelines{
    public class StepNodeNecronsPhaseShiftingDeath : Step{
        private float duration;
        private NodeRendererMaterialNecron renderer;

        public StepNodeNecronsPhaseShiftingDeath(NodeRendererMaterialNecron renderer, float duration){
            this.renderer = renderer;
            this.duration = duration;
        }

        /// <summary>
        /// This overload resolves the renderer from the node once, at construction, rather than at
        /// Start.
        /// </summary>
        public StepNodeNecronsPhaseShiftingDeath(Node node, float duration){
            this.duration = duration;
            renderer = node.nodeRenderer.Get<NodeRendererMaterialNecron>();
        }

        public override void Start(){
            renderer.PhaseShiftDeath(duration);
        }

        public override bool Update(float deltaTime){
            return true;
        }

        public override void End(){ }
    }
}
