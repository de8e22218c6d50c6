/*
 * Timeline step that calls Destroy on the props node's model at Start; Update returns true
 * immediately, so the step ends without waiting.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Timelines{
    public class StepNodeNecronPropsDestroy : StepItem<NodeNecronProps>{
        public StepNodeNecronPropsDestroy(NodeNecronProps node) : base(node){ }

        public override void Start(){
            item.Model.Destroy();
        }

        public override bool Update(float deltaTime){
            return true;
        }

        public override void End(){ }
    }
}
