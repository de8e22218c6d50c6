/*
 * Sets a turn entity's delay index when applied. Apply writes the captured integer straight to
 * DelayIndex; it does not check the value's range.
 */
using JetBrains.Annotations;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectTurnEntitySetDelayIndex : GameEffectItem<ITurnEntity>
    {
        private int value;

        public GameEffectTurnEntitySetDelayIndex(ITurnEntity turnEntity, int value) : base(turnEntity)
        {
            this.value = value;
        }

        public override void Apply()
        {
            item.DelayIndex = value;
        }
    }
}
