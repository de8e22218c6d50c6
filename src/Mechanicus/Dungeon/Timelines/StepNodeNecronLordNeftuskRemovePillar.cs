/*
 * Timeline step that removes one pillar effect from the lord node: the constructor stores the
 * given pillar, Start passes it to RemoveVfxPillar, and Update finishes at once.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Timelines{
    public class StepNodeNecronLordNeftuskRemovePillar : StepItem<NodeNecronLordNeftusk>{
        private readonly NodeNeftuskPillar pillar;

        public StepNodeNecronLordNeftuskRemovePillar(NodeNecronLordNeftusk node, NodeNeftuskPillar pillar) : base(node){
            this.pillar = pillar;
        }

        public override void Start(){
            item.RemoveVfxPillar(this.pillar);
        }

        public override bool Update(float deltaTime){
            return true;
        }

        public override void End(){ }
    }
}
