/*
 * Marks the area trigger as triggered when Apply runs; this effect only ever sets the flag to
 * true.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectIAreaTriggerTrigger : GameEffectItem<IAreaTrigger>
    {
        public GameEffectIAreaTriggerTrigger(IAreaTrigger areaTrigger) : base(areaTrigger)
        {
        }

        public override void Apply()
        {
            item.IsTriggered = true;
        }
    }
}
