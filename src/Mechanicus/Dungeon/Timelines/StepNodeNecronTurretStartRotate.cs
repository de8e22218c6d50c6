/*
 * Timeline step that calls StartRotation on the turret node's model at Start; Update returns true
 * at once, so the step does not wait for the rotation.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Timelines{
    public class StepNodeNecronTurretStartRotate : StepItem<NodeNecronTurret>{
        public StepNodeNecronTurretStartRotate(NodeNecronTurret node) : base(node){ }

        public override void Start(){
            item.Model.StartRotation();
        }

        public override bool Update(float deltaTime){
            return true;
        }

        public override void End(){ }
    }
}
