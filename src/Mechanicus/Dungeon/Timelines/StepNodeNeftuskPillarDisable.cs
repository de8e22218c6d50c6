using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Timelines{
    /// <summary>
    /// Instant step: the pillar model is disabled in Start and nothing is waited on.
    /// </summary>
    public class StepNodeNeftuskPillarDisable : StepItem<NodeNeftuskPillar>{
        public StepNodeNeftuskPillarDisable(NodeNeftuskPillar node) : base(node){ }

        public override void Start(){
            item.Model.Disable();
        }

        public override bool Update(float deltaTime){
            return true;
        }

        public override void End(){ }
    }
}
