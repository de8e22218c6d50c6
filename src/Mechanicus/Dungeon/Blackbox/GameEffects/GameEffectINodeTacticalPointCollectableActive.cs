/*
 * Sets a tactical point collectable's Active property to the boolean captured at construction, so
 * one effect type both activates the node and, with false, deactivates it.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectINodeTacticalPointCollectableActive : GameEffectItem<INodeTacticalPointCollectable> {
        private bool value;

        public GameEffectINodeTacticalPointCollectableActive(INodeTacticalPointCollectable nodeCollectable, bool value) : base(nodeCollectable) {
            this.value = value;
        }

        public override void Apply() {
            item.Active = value;
        }
    }
}
