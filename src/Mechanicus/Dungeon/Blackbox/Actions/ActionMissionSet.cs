/*
 * Assigns the given mission to the player through a single game effect, with no queued steps.
 */
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionMissionSet : ActionItem<Mission>
    {
        public ActionMissionSet(Mission mission) : base(mission)
        {
        }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectNodePlayerMissionSet(item));
        }

        public override void ManageSteps()
        {

        }
    }
}
