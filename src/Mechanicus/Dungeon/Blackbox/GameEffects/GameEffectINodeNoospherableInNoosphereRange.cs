/*
 * Updates a noospherable node's main and weak range flags from two booleans captured at
 * construction: leaving range clears both flags, while entering range sets only one of them.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectINodeNoospherableInNoosphereRange : GameEffectItem<INodeNoospherable> {
        private bool inNoosphereRange;
        private bool mainRange;

        public GameEffectINodeNoospherableInNoosphereRange(INodeNoospherable nodeNoospherable, bool inNoosphereRange, bool mainRange) : base(nodeNoospherable) {
            this.inNoosphereRange = inNoosphereRange;
            this.mainRange = mainRange;
        }

        public override void Apply() {
            if (!inNoosphereRange) {
                item.InMainNoosphereRange = false;
                item.InWeakNoosphereRange = false;
                return;
            }

            // Entering one range does not clear the other flag, so a node already in the main
            // range that enters the weak range ends with both flags true.
            if (mainRange) {
                item.InMainNoosphereRange = true;
            } else {
                item.InWeakNoosphereRange = true;
            }
        }
    }
}
