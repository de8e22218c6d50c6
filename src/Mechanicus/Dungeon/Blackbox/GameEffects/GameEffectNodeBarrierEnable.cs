/*
 * Enables a barrier by setting isEnable to true in its data, reversing the disable effect.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectNodeBarrierEnable : GameEffectItem<NodeBarrier> {
        public GameEffectNodeBarrierEnable(NodeBarrier node) : base(node) { }

        public override void Apply() {
            item.data.isEnable = true;
        }
    }
}
