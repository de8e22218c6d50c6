/*
 * Timeline step that calls Disable on the props node's model at Start; Update returns true
 * immediately, so the step ends without waiting.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Timelines{
    public class StepNodeNecronPropsDisable : StepItem<NodeNecronProps>{
        public StepNodeNecronPropsDisable(NodeNecronProps node) : base(node){ }

        public override void Start(){
            item.Model.Disable();
        }

        public override bool Update(float deltaTime){
            return true;
        }

        public override void End(){ }
    }
}
