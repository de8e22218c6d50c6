/*
 * Writes the boolean given at construction into a noospherable node's HasBeenInMainNoosphere, so
 * one effect type both sets and clears it; the weak-range variant does the same for
 * HasBeenInWeakNoosphere.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectINodeNoospherableHasBeenInMainNoosphereRange : GameEffectItem<INodeNoospherable> {
        private bool value;

        public GameEffectINodeNoospherableHasBeenInMainNoosphereRange(INodeNoospherable nodeNoospherable, bool value) : base(nodeNoospherable) {
            this.value = value;
        }

        public override void Apply() {
            item.HasBeenInMainNoosphere = value;
        }
    }
}
