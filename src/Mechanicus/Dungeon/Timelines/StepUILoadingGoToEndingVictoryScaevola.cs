/*
 * Asks the loading UI singleton to go to GameStateConfig.endingVictoryScaevola, with null as the
 * second argument, when the step starts. Update returns true at once.
 */
using Mechanicus.Config;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUILoadingGoToEndingVictoryScaevola : Step
    {
        public StepUILoadingGoToEndingVictoryScaevola()
        {
        }
        
        public override void Start()
        {
            UILoading.Instance.GoTo(GameStateConfig.endingVictoryScaevola, null);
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
