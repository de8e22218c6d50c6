/*
 * Stores the captured buffable node as flayedOnesTarget in a player's data, replacing any previous
 * target each time it is applied.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectNodePlayerFlayedOnesTargetSet : GameEffectItem<NodePlayer> {
        private INodeBuffable nodeBuffable;

        public GameEffectNodePlayerFlayedOnesTargetSet(NodePlayer nodePlayer, INodeBuffable nodeBuffable) : base(nodePlayer) {
            this.nodeBuffable = nodeBuffable;
        }

        public override void Apply() {
            item.data.flayedOnesTarget = nodeBuffable;
        }
    }
}
