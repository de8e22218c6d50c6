/*
 * Writes the boolean captured at construction into a noospherable node's HasBeenInWeakNoosphere
 * flag; passing false clears it, so the same effect both marks and unmarks the node.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectINodeNoospherableHasBeenInWeakNoosphereRange : GameEffectItem<INodeNoospherable> {
        private bool value;

        public GameEffectINodeNoospherableHasBeenInWeakNoosphereRange(INodeNoospherable nodeNoospherable, bool value) : base(nodeNoospherable) {
            this.value = value;
        }

        public override void Apply() {
            item.HasBeenInWeakNoosphere = value;
        }
    }
}
