/*
 * Sets nbDeadFlayedOne to 0 in a NodeNecronLordUbjao's data; only the counter is reset, not what
 * AddDeadFlayedOne recorded.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectNodeNecronLordUbjaoResetDeadFlayedOne : GameEffectItem<NodeNecronLordUbjao> {
        public GameEffectNodeNecronLordUbjaoResetDeadFlayedOne(NodeNecronLordUbjao nodeNecronLordUbjao) : base(nodeNecronLordUbjao) { }

        public override void Apply() {
            item.data.nbDeadFlayedOne = 0;
        }
    }
}
