/*
 * Adds tactical points to the player node when applied. The total is then clamped between zero and
 * the ark tech's cognition gauge size, so the gauge size acts as a hard cap.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectNodePlayerTacticalPointAdd : GameEffectItem<NodePlayer>
    {
        private readonly int value;

        public GameEffectNodePlayerTacticalPointAdd(NodePlayer nodePlayer, int value) : base(nodePlayer)
        {
            this.value = value;
        }

        public override void Apply()
        {
            item.data.tacticalPoint += value;
            // Clamping after the addition also keeps a negative value from going below zero; for
            // example, gauge size 5, current 4 and value 3 give 7, which is stored as 5.
            item.data.tacticalPoint = Mathf.Clamp(item.data.tacticalPoint, 0,
                SaveManager.Get().dataArk.tech.GetCognitionGaugeSize());
        }
    }
}
