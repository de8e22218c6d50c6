/*
 * Sets a destroyable node's ReviveCountdown to the value captured at construction; it overwrites
 * rather than adds, so applying it twice with 3 leaves 3.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectINodeDestroyableKnockoutCountdown : GameEffectItem<INodeDestroyable> {
        private int value;

        public GameEffectINodeDestroyableKnockoutCountdown(INodeDestroyable nodeDestroyable, int value) : base(nodeDestroyable) {
            this.value = value;
        }

        public override void Apply() {
            item.ReviveCountdown = value;
        }
    }
}
