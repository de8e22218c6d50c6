/*
 * Sets or clears the delayed flag on a turn entity when applied. Apply writes the captured bool
 * straight to IsDelayed, overwriting the previous state.
 */
using JetBrains.Annotations;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectTurnEntitySetDelay : GameEffectItem<ITurnEntity>
    {
        private bool value;

        public GameEffectTurnEntitySetDelay(ITurnEntity turnEntity, bool value) : base(turnEntity)
        {
            this.value = value;
        }

        public override void Apply()
        {
            item.IsDelayed = value;
        }
    }
}
