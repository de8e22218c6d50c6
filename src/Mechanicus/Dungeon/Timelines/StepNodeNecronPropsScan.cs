/*
 * Timeline step that calls Scan on the props node's model at Start and returns true from Update at
 * once.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Timelines{
    public class StepNodeNecronPropsScan : StepItem<NodeNecronProps>{
        public StepNodeNecronPropsScan(NodeNecronProps node) : base(node){ }

        public override void Start(){
            item.Model.Scan();
        }

        public override bool Update(float deltaTime){
            return true;
        }

        public override void End(){ }
    }
}
