/*
 * Spends tactical points from the player node when applied. The remainder is then clamped between
 * zero and the ark tech's cognition gauge size.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectNodePlayerTacticalPointSpend : GameEffectItem<NodePlayer>
    {
        private readonly int value;

        public GameEffectNodePlayerTacticalPointSpend(NodePlayer nodePlayer, int value) : base(nodePlayer)
        {
            this.value = value;
        }

        public override void Apply()
        {
            item.data.tacticalPoint -= value;
            // Overspending floors at zero: current 2 and value 5 give -3, which is stored as 0. A
            // negative value instead adds points, up to the gauge size.
            item.data.tacticalPoint = Mathf.Clamp(item.data.tacticalPoint, 0,
                SaveManager.Get().dataArk.tech.GetCognitionGaugeSize());
        }
    }
}
