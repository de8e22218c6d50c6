/*
 * Deactivates the DungeonManager game object in Start and completes on the first Update, in the
 * same Execute call.
 */
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepExplorationHide : Step
    {
        public StepExplorationHide()
        {
        }

        public override void Start()
        {
            DungeonManager.go.SetActive(false);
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
