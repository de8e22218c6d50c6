/*
 * Timeline step that calls StopRotation on the turret node's model at Start; Update returns true
 * at once, so the step does not wait for rotation to settle.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Timelines{
    public class StepNodeNecronTurretStopRotate : StepItem<NodeNecronTurret>{
        public StepNodeNecronTurretStopRotate(NodeNecronTurret node) : base(node){ }

        public override void Start(){
            item.Model.StopRotation();
        }

        public override bool Update(float deltaTime){
            return true;
        }

        public override void End(){ }
    }
}
