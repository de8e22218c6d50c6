/*
 * Shows one dungeon event node in the events preview UI when the step starts.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUIDungeonEventTriggerShow : StepItem<INodeDungeonEvent>
    {
        public StepUIDungeonEventTriggerShow(INodeDungeonEvent nodeEvent) : base(nodeEvent)
        {
        }

        public override void Start()
        {
            // item is the node given to the StepItem base constructor. Update returns true at once
            // after this.
            UIManager.GetUI<UIExploEventsPreview>().Show(item);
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
