/*
 * Shows a set of dungeon mission objectives in the objectives UI when the step starts.
 */
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.UI;
using System.Collections.Generic;
using Mechanicus.Config;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUIObjectivesShowMission : Step
    {
        /// <summary>
        /// The set is kept as given and handed to ShowMissionObjectives in Start, so this class
        /// never enumerates it. Update returns true at once.
        /// </summary>
        private IEnumerable<ObjectiveDungeon> objectives;

        public StepUIObjectivesShowMission(IEnumerable<ObjectiveDungeon> objectives)
        {
            this.objectives = objectives;
        }

        public override void Start()
        {
            UIManager.GetUI<UIObjectives>().ShowMissionObjectives(objectives);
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
