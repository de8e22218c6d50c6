/*
 * Timeline step that disables a generator: Start calls Disable on the node's model, and Update
 * returns true at once, so the step never waits on that call.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Timelines{
    public class StepNodeGeneratorDisable : StepItem<NodeGenerator>{
        public StepNodeGeneratorDisable(NodeGenerator node) : base(node){ }

        public override void Start(){
            item.Model.Disable();
        }

        public override bool Update(float deltaTime){
            return true;
        }

        public override void End(){ }
    }
}
