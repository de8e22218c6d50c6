/*
 * Calls ResetCollect on a hacker node when applied, the counterpart to the effect that passes
 * points to Collect.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectINodeHackerCollectReset : GameEffectItem<INodeHacker> {
        public GameEffectINodeHackerCollectReset(INodeHacker nodeHacker) : base(nodeHacker) { }

        public override void Apply() {
            item.ResetCollect();
        }
    }
}
