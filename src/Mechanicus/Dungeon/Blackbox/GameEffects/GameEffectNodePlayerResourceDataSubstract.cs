/*
 * Subtracts the captured value from the player's resourceData, clamped at zero by Mathf.Max: 5
 * minus 3 leaves 2, while 3 minus 5 leaves 0 instead of -2.
 */
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectNodePlayerResourceDataSubstract : GameEffectItem<NodePlayer> {
        private readonly int value;

        public GameEffectNodePlayerResourceDataSubstract(NodePlayer nodePlayer, int value) : base(nodePlayer) {
            this.value = value;
        }

        public override void Apply() {
            item.data.resourceData = Mathf.Max(item.data.resourceData - value, 0);
        }
    }
}
