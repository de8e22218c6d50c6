/*
 * Moves the squad through a door when the event's node is a door node. After the base trigger
 * runs, it picks the target room from the room the player is in now. It then runs the room move on
 * the dungeon map and refreshes exploration to idle.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using UnityEngine;
using Action = Mechanicus.Dungeon.Blackbox.Actions.Action;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskEventActionDoor : TaskEventActionTrigger<DungeonEventDialogActionDoor>
	{
		/*
		 * @CONSTRUCTOR
		 */
		
		public TaskEventActionDoor(DungeonEventDialogActionDoor dialogAction) : base(dialogAction)
		{
		}
		
		/*
		 * @OVERRIDE Task.
		 */
		
		public override IEnumerator Execute()
		{
			yield return base.Execute();

            INodeDungeonEventDoor nodeDoor = this.nodeEvent as INodeDungeonEventDoor;

			// Nodes that are not doors end the task here, which skips both the move and the idle
			// refresh.
			if (nodeDoor == null)
			{
				yield break;
			}

			Vector2 currentRoom = DungeonManager.GetMechanicus().data.room;
			// Starts as the current room, so when the player is not in room 1 the move below
			// targets the room they already stand in.
			Vector2 goToRoom    = currentRoom;
			
			// Each door leads one way, from room 1 to room 2; the way back is a door of its own.
			if (nodeDoor.GetRoom1() == currentRoom)
			{
				goToRoom = nodeDoor.GetRoom2();
			}

            yield return Execute(new TaskMapGoToRoom(DungeonManager.map, goToRoom, false));

            yield return Execute(new TaskExploRefreshIdle());
        }
	}
}
