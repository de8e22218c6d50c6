/*
 * Timeline step that calls Dead on the revivable Necron renderer at Start; a null renderer makes
 * Start a no-op, and Update returns true at once either way.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Timelines{
    public class StepNodeRendererNecronRevivableDead : StepItem<NodeRendererNecronRevivable>{
        public StepNodeRendererNecronRevivableDead(NodeRendererNecronRevivable node) : base(node){ }

        public override void Start(){
            if (item == null){
                return;
            }

            item.Dead();
        }

        public override bool Update(float deltaTime){
            return true;
        }

        public override void End(){ }
    }
}
