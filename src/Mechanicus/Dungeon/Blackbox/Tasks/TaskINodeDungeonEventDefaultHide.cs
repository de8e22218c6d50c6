/*
 * Hides the UI trigger of a default event by queuing a single hide step for the node; no action is
 * recorded, and the task is marked ITaskInstant.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using System.Collections;


namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskINodeDungeonEventDefaultHide : TaskItem<INodeDungeonEvent>, ITaskInstant
    {
        public TaskINodeDungeonEventDefaultHide(INodeDungeonEvent nodeEvent) : base(nodeEvent)
        {
        }

        public override IEnumerator Execute()
        {
            AppendStep(new StepUIDungeonEventTriggerHide(item));
            yield break;
        }
    }
}
