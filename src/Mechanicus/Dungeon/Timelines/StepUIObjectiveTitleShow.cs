/*
 * Displays a battle objective's name in the objective start UI for a given duration.
 */
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUIObjectiveTitleShow : Step
    {
        private ObjectiveBattle objective;
        readonly float duration;
        private float elapsedTime = 0;

        public StepUIObjectiveTitleShow(ObjectiveBattle objective, float duration)
        {
            this.objective = objective;
            this.duration = duration;
        }
        
        public override void Start()
        {
            // GetName is read when the step starts, not at construction. The duration goes to the
            // UI, and Update returns true at once.
            UIManager.GetUI<UIObjectiveStart>().Display(objective.GetName(), duration);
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
