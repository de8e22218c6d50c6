/*
 * Hides a door event's trigger on its room tile by queuing a single room-tile hide step for the
 * door node; like the default hide task it is marked ITaskInstant.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using System.Collections;


namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskINodeDungeonEventDoorHide : TaskItem<INodeDungeonEventDoor>, ITaskInstant
    {
        public TaskINodeDungeonEventDoorHide(INodeDungeonEventDoor nodeEvent) : base(nodeEvent)
        {
        }

        public override IEnumerator Execute()
        {
            AppendStep(new StepRoomTileEventTriggerHide(item));
            yield break;
        }
    }
}
