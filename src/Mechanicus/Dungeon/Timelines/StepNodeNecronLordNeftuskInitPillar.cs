/*
 * Timeline step that calls InitVfxPillars on the lord node when it starts and reports itself
 * finished on its first update.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Timelines{
    public class StepNodeNecronLordNeftuskInitPillar : StepItem<NodeNecronLordNeftusk>{
        public StepNodeNecronLordNeftuskInitPillar(NodeNecronLordNeftusk node) : base(node){ }

        public override void Start(){
            item.InitVfxPillars();
        }

        public override bool Update(float deltaTime){
            return true;
        }

        public override void End(){ }
    }
}
