/*
 * Holds a number of points and passes it to a hacker node's Collect on each Apply. The count is
 * not checked here, so zero or a negative number reaches Collect unchanged.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectINodeHackerCollect : GameEffectItem<INodeHacker> {
        private int nbPointCollected;

        public GameEffectINodeHackerCollect(INodeHacker nodeHacker, int nbPointCollected) : base(nodeHacker) {
            this.nbPointCollected = nbPointCollected;
        }

        public override void Apply() {
            item.Collect(nbPointCollected);
        }
    }
}
