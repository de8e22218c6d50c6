/*
 * Timeline step that calls HideVfxTarget on the flayed one node when it starts and reports itself
 * finished on its first update.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Timelines{
    public class StepNodeNecronFlayedOneHideTarget : StepItem<NodeNecronFlayedOne>{
        public StepNodeNecronFlayedOneHideTarget(NodeNecronFlayedOne node) : base(node){ }

        public override void Start(){
            item.HideVfxTarget();
        }

        public override bool Update(float deltaTime){
            return true;
        }

        public override void End(){ }
    }
}
