using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Timelines{
    /// <summary>
    /// Instant step: the pillar model is enabled in Start and nothing is waited on.
    /// </summary>
    public class StepNodeNeftuskPillarEnable : StepItem<NodeNeftuskPillar>{
        public StepNodeNeftuskPillarEnable(NodeNeftuskPillar node) : base(node){ }

        public override void Start(){
            item.Model.Enable();
        }

        public override bool Update(float deltaTime){
            return true;
        }

        public override void End(){ }
    }
}
