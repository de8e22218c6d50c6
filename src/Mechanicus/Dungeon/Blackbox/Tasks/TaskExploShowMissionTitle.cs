/*
 * Shows the localized mission name and the mission number; with three missions done, the number is
 * 4.
 */
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    using System.Collections;
    using I2.Loc;
    using Mechanicus.Dungeon.Data.Level;
    using Mechanicus.Dungeon.Timelines;
    using Mechanicus.Saves;

    public class TaskExploShowMissionTitle : Task
    {
        public TaskExploShowMissionTitle()
        {
        }

        // ROUTINE
        public override IEnumerator Execute()
        {
            var mission = DungeonManager.mission;
            var missionTitle = LocalizationManager.GetTranslation(mission.missionName);
            var missionNb = SaveManager.Get().dataArk.story.GetMissionsDone().Count + 1;
            this.AppendStep(new StepExplorationShowMission(missionTitle, missionNb));
            yield break;
        }
    }
}
