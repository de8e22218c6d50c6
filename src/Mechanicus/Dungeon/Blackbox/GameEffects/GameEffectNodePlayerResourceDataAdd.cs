/*
 * Adds the captured value to the player's resourceData with no bound check, so a negative value
 * lowers it, unlike the subtract effect, which floors at zero.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectNodePlayerResourceDataAdd : GameEffectItem<NodePlayer> {
        private readonly int value;

        public GameEffectNodePlayerResourceDataAdd(NodePlayer nodePlayer, int value) : base(nodePlayer) {
            this.value = value;
        }

        public override void Apply() {
            item.data.resourceData += value;
        }
    }
}
