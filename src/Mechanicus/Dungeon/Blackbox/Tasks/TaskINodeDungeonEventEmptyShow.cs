/*
 * Show task for events that have no trigger to show: Execute ends at once and queues nothing.
 */
using Mechanicus.Dungeon.Entities;
using System.Collections;


namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskINodeDungeonEventEmptyShow : TaskItem<INodeDungeonEvent>
    {
        public TaskINodeDungeonEventEmptyShow(INodeDungeonEvent nodeEvent) : base(nodeEvent)
        {
        }

        public override IEnumerator Execute()
        {
            yield break;
        }
    }
}
