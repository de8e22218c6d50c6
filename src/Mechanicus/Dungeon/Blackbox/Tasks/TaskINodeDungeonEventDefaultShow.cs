/*
 * Queues the UI trigger show step for a default event node, but only when its dungeon event is not
 * flagged autoExecute; such events get no visible trigger from this task.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using System.Collections;


namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskINodeDungeonEventDefaultShow : TaskItem<INodeDungeonEvent>
    {
        private float scale;

        public TaskINodeDungeonEventDefaultShow(INodeDungeonEvent nodeEvent, float scale) : base(nodeEvent)
        {
            this.scale = scale;
        }

        public override IEnumerator Execute()
        {
            if (!item.GetDungeonEvent().autoExecute)
            {
                AppendStep(new StepUIDungeonEventTriggerShow(item));
            }
            yield break;
        }
    }
}
