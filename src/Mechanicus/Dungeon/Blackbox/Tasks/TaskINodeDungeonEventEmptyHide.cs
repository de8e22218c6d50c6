/*
 * Hide task for events that have no trigger to hide: Execute ends at once, queuing no step and
 * recording no action.
 */
using Mechanicus.Dungeon.Entities;
using System.Collections;


namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskINodeDungeonEventEmptyHide : TaskItem<INodeDungeonEvent>
    {
        public TaskINodeDungeonEventEmptyHide(INodeDungeonEvent nodeEvent) : base(nodeEvent)
        {
        }

        public override IEnumerator Execute()
        {
            yield break;
        }
    }
}
