/*
 * Calls InjectEvents on the team indicator UI once when the step starts. Update returns true on
 * its first call, so the step does not wait.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUIEventIndicatorInitialize : Step
    {
        public StepUIEventIndicatorInitialize()
        {
        }
        
        public override void Start()
        {
            UIManager.GetUI<UIExploTeamIndicator>().InjectEvents();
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
