/*
 * Shows a set of battle objectives in the objectives UI when the step starts.
 */
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.UI;
using System.Collections.Generic;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUIObjectivesShowBattle : Step
    {
        /// <summary>
        /// The set is stored as given and passed on in Start, so this class never enumerates it
        /// itself.
        /// </summary>
        private IEnumerable<ObjectiveBattle> objectives;

        public StepUIObjectivesShowBattle(IEnumerable<ObjectiveBattle> objectives)
        {
            this.objectives = objectives;
        }

        public override void Start()
        {
            UIManager.GetUI<UIObjectives>().ShowBattleObjectives(objectives);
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
