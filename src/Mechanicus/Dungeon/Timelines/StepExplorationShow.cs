/*
 * Activates the DungeonManager game object in Start and completes on the first Update, in the same
 * Execute call.
 */
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepExplorationShow : Step
    {
        public StepExplorationShow()
        {
        }

        public override void Start()
        {
            DungeonManager.go.SetActive(true);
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
