/*
 * Timeline step that calls Enable on the cross turret node's model at Start; Update returns true
 * immediately, so the step ends without waiting.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Timelines{
    public class StepNodeNecronTurretCrossEnable : StepItem<NodeNecronTurretCross>{
        public StepNodeNecronTurretCrossEnable(NodeNecronTurretCross node) : base(node){ }

        public override void Start(){
            item.Model.Enable();
        }

        public override bool Update(float deltaTime){
            return true;
        }

        public override void End(){ }
    }
}
