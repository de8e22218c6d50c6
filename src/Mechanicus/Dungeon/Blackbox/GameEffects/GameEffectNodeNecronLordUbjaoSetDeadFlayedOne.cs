/*
 * Records a NodeNecronFlayedOne as dead on a NodeNecronLordUbjao and raises nbDeadFlayedOne by
 * one.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectNodeNecronLordUbjaoSetDeadFlayedOne : GameEffectItem<NodeNecronLordUbjao> {
        private readonly NodeNecronFlayedOne flayedOne;

        public GameEffectNodeNecronLordUbjaoSetDeadFlayedOne(NodeNecronLordUbjao nodeNecronLordUbjao, NodeNecronFlayedOne flayedOne) : base(nodeNecronLordUbjao) {
            this.flayedOne = flayedOne;
        }

        public override void Apply() {
            // A flayed one already recorded returns early, so applying twice for the same one
            // counts it once: 0 becomes 1, then stays 1.
            if(item.data.HasFlayedOneDead(flayedOne)) { return; }
            item.data.AddDeadFlayedOne(flayedOne);
            item.data.nbDeadFlayedOne++;
        }
    }
}
