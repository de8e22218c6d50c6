/*
 * Adds a dungeon modifier to the awakening gauge at a chosen awake level. It then queues a refresh
 * of the awakening slots UI so the shown slots follow the new state.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionDungeonAwakeAddModifier : ActionItem<DungeonModifier>
    {
        private AWAKE_LEVEL level;
        /// <summary>
        /// When no level is passed, the modifier is attached at LEVEL_0.
        /// </summary>
        public ActionDungeonAwakeAddModifier(DungeonModifier dungeonModifier, AWAKE_LEVEL level = AWAKE_LEVEL.LEVEL_0) : base(dungeonModifier)
        {
            this.level = level;
        }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectDungeonAwakeAddModifier(item, level));
        }

        public override void ManageSteps()
        {
            AppendStep(new StepUIDungeonAwakeSlotsRefresh());
        }
    }
}
