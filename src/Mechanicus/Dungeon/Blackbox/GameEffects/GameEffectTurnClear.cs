/*
 * Clears the turn manager when applied. This effect derives directly from GameEffect, so it keeps
 * its TurnManager in its own field instead of the base item.
 */
using JetBrains.Annotations;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectTurnClear : GameEffect
    {
        private readonly TurnManager turnManager;

        public GameEffectTurnClear(TurnManager turnManager)
        {
            this.turnManager = turnManager;
        }

        public override void Apply()
        {
            turnManager.Clear();
        }
    }
}
