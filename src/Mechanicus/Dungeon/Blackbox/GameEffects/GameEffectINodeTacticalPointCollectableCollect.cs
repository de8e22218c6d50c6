/*
 * Passes the count captured at construction to a tactical point collectable's Collect on each
 * Apply; the count is not checked here, so zero reaches Collect unchanged.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectINodeTacticalPointCollectableCollect : GameEffectItem<INodeTacticalPointCollectable> {
        private int nb;

        public GameEffectINodeTacticalPointCollectableCollect(INodeTacticalPointCollectable nodeCollectable, int nb) : base(nodeCollectable) {
            this.nb = nb;
        }

        public override void Apply() {
            item.Collect(nb);
        }
    }
}
