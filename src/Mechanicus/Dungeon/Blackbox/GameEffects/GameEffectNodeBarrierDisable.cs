/*
 * Disables a barrier by setting its data's isEnable flag to false; the enable effect sets it true.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectNodeBarrierDisable : GameEffectItem<NodeBarrier> {
        public GameEffectNodeBarrierDisable(NodeBarrier node) : base(node) { }

        public override void Apply() {
            item.data.isEnable = false;
        }
    }
}
