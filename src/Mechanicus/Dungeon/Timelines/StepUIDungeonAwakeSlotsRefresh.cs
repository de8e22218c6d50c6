/*
 * Refreshes the awakeLevel element of the common UI container once when the step starts. Update
 * returns true immediately, so the step spends no time waiting.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUIDungeonAwakeSlotsRefresh : Step
    {
        public StepUIDungeonAwakeSlotsRefresh()
        {
        }
        
        public override void Start()
        {
            UIManager.GetUI<UIContainerCommon>().awakeLevel.Refresh();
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
