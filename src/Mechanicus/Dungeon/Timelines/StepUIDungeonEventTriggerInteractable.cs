/*
 * Sets whether one dungeon event node is interactable in the events preview UI, and applies the
 * flag when the step starts.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUIDungeonEventTriggerInteractable : StepItem<INodeDungeonEvent>
    {
        private INodeDungeonEvent nodeEvent;
        private bool interactable;

        public StepUIDungeonEventTriggerInteractable(INodeDungeonEvent nodeEvent, bool interactable) : base(nodeEvent)
        {
            // The StepItem base keeps the node as item, and only the flag is stored here.
            this.interactable = interactable;
        }

        public override void Start()
        {
            // After this call, Update returns true on its first call without waiting.
            UIManager.GetUI<UIExploEventsPreview>().Interactable(item, interactable);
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
