/*
 * Refreshes the mission objectives in the objectives UI once when the step starts. Update returns
 * true on its first call, so the step adds no wait.
 */
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.UI;
using Mechanicus.Config;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUIObjectivesRefreshMission : Step
    {
        public StepUIObjectivesRefreshMission()
        {
        }

        public override void Start()
        {
            UIManager.GetUI<UIObjectives>().RefreshMissionObjectives();
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }

        public override void End()
        {
        }
    }
}
