/*
 * Counterpart of the door hide task: queues the room-tile trigger show step for the door node,
 * with no autoExecute check, unlike the default show task.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using System.Collections;


namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskINodeDungeonEventDoorShow : TaskItem<INodeDungeonEventDoor>
    {
        private float scale;

        public TaskINodeDungeonEventDoorShow(INodeDungeonEventDoor nodeEvent, float scale) : base(nodeEvent)
        {
            this.scale = scale;
        }

        public override IEnumerator Execute()
        {
            AppendStep(new StepRoomTileEventTriggerShow(item));
            yield break;
        }
    }
}
