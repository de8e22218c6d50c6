/*
 * Timeline step that mirrors the disable step: Start calls Enable on the generator node's model,
 * and Update returns true at once without waiting.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Timelines{
    public class StepNodeGeneratorEnable : StepItem<NodeGenerator>{
        public StepNodeGeneratorEnable(NodeGenerator node) : base(node){ }

        public override void Start(){
            item.Model.Enable();
        }

        public override bool Update(float deltaTime){
            return true;
        }

        public override void End(){ }
    }
}
