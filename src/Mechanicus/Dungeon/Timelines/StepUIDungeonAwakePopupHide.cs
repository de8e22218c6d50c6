/*
 * Hides the UINecronAwakening popup when the step starts. Update returns true on its first call,
 * so the step does no waiting of its own.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUIDungeonAwakePopupHide : Step
    {
        public StepUIDungeonAwakePopupHide()
        {
        }
        
        public override void Start()
        {
            UIManager.GetUI<UINecronAwakening>().Hide();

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
