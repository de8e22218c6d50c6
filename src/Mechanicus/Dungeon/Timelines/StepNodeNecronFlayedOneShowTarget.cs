/*
 * Timeline step that calls ShowVfxTarget on the flayed one node when it starts and reports itself
 * finished on its first update.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Timelines{
    public class StepNodeNecronFlayedOneShowTarget : StepItem<NodeNecronFlayedOne>{
        public StepNodeNecronFlayedOneShowTarget(NodeNecronFlayedOne node) : base(node){ }

        public override void Start(){
            item.ShowVfxTarget();
        }

        public override bool Update(float deltaTime){
            return true;
        }

        public override void End(){ }
    }
}
