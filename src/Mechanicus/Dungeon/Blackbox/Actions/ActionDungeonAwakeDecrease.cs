/*
 * Lowers the awakening gauge by a count, then queues a slot UI refresh followed by the gauge-down
 * one-shot sound.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionDungeonAwakeDecrease : Action
    {
        private int nb;
        public ActionDungeonAwakeDecrease(int nb)
        {
            this.nb = nb;
        }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectDungeonAwakeDecrease(nb));
        }

        /// <summary>
        /// The slot refresh is queued before the sound, so the slots are redrawn first in step
        /// order.
        /// </summary>
        public override void ManageSteps()
        {
            AppendStep(new StepUIDungeonAwakeSlotsRefresh());
            AppendStep(new StepFmodEventPlayOneShot("event:/SFX/AWAKENING_Gauge/M_DungeonAwakeningGauge_DOWN"));
        }
    }
}
