/*
 * Calls Reset on a tactical point collectable when applied, the counterpart to the effect that
 * passes points to its Collect.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectINodeTacticalPointCollectableReset : GameEffectItem<INodeTacticalPointCollectable> {
        public GameEffectINodeTacticalPointCollectableReset(INodeTacticalPointCollectable nodeTacticalPointCollectable) : base(nodeTacticalPointCollectable) { }

        public override void Apply() {
            item.Reset();
        }
    }
}
