/*
 * Sets or clears the executed flag on a turn entity when applied. Apply writes the captured bool
 * straight to IsExecuted, overwriting the previous state.
 */
using JetBrains.Annotations;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectTurnEntitySetExecuted : GameEffectItem<ITurnEntity>
    {
        private bool value;

        public GameEffectTurnEntitySetExecuted(ITurnEntity turnEntity, bool value) : base(turnEntity)
        {
            this.value = value;
        }

        public override void Apply()
        {
            item.IsExecuted = value;
        }
    }
}
