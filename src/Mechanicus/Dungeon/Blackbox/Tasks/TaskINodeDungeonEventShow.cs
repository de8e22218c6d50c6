/*
 * Shows an event node and sets how its trigger looks. It queues showing the game object, then runs
 * the node's own show task at scale 1 in the player's current room and 0.5 in any other room.
 * Finally it queues trigger steps chosen by the event's constraints.
 */
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using System.Collections;


namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskINodeDungeonEventShow : TaskItem<INodeDungeonEvent>
    {
        public TaskINodeDungeonEventShow(INodeDungeonEvent nodeEvent) : base(nodeEvent)
        {
        }

        public override IEnumerator Execute()
        {
            AppendStep(
                new StepGameObjectShow(item.GetNode().gameObject)
            );

            bool isCurrentRoom = DungeonManager.GetMechanicus().data.room == item.GetRoom();
            float scale = isCurrentRoom ? 1f : 0.5f;

            yield return Execute(item.GetTaskShow(scale));

            // Three outcomes: an event that cannot execute has its trigger hidden, and one that
            // can execute in the current room has its trigger shown and made interactable. One
            // that can execute in another room is hidden as well. Door nodes also get the matching
            // room-tile trigger step.
            if (!SearchINodeDungeonEventConstraints.CanExecute(item))
            {
                if (item is INodeDungeonEventDoor nodeEventDoor)
                {
                    AppendStep(new StepRoomTileEventTriggerHide(nodeEventDoor));
                }
                AppendStep(new StepUIDungeonEventTriggerHide(item));
            }
            else if (isCurrentRoom && SearchINodeDungeonEventConstraints.CanExecute(item))
            {
                if (item is INodeDungeonEventDoor nodeEventDoor)
                {
                    AppendStep(new StepRoomTileEventTriggerShow(nodeEventDoor));
                }
                AppendStep(new StepUIDungeonEventTriggerInteractable(item, true));
            }
            else
            {
                if (item is INodeDungeonEventDoor nodeEventDoor)
                {
                    AppendStep(new StepRoomTileEventTriggerHide(nodeEventDoor));
                }
                AppendStep(new StepUIDungeonEventTriggerHide(item));
            }
        }
    }
}
