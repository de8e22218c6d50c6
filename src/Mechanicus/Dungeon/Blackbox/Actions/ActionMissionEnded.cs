/*
 * Marks the mission as ended on the Mechanicus player node. The mission passed in is held by the
 * base but not read here, and no steps are queued.
 */
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionMissionEnded : ActionItem<Mission>
    {
        public ActionMissionEnded(Mission mission) : base(mission)
        {
        }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectNodePlayerMissionEnded(DungeonManager.GetMechanicus()));
        }

        public override void ManageSteps()
        {
          
        }
    }
}
