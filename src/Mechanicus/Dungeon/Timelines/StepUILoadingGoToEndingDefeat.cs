/*
 * Asks the loading UI singleton to go to GameStateConfig.endingDefeat, with null as the second
 * argument, in Start. Update returns true on its first call.
 */
using Mechanicus.Config;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUILoadingGoToEndingDefeat : Step
    {
        public StepUILoadingGoToEndingDefeat()
        {
        }
        
        public override void Start()
        {
            UILoading.Instance.GoTo(GameStateConfig.endingDefeat, null);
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
