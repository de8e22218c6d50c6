/*
 * Asks the loading UI singleton to go to GameStateConfig.endingVictoryVidex, with null as the
 * second argument, when the step starts. Update returns true at once.
 */
using Mechanicus.Config;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUILoadingGoToEndingVictoryVidex : Step
    {
        public StepUILoadingGoToEndingVictoryVidex()
        {
        }
        
        public override void Start()
        {
            UILoading.Instance.GoTo(GameStateConfig.endingVictoryVidex, null);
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
