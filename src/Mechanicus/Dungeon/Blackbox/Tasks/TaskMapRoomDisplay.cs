/*
 * Shows every room the player has visited, then refreshes the map events.
 */
using System.Collections;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskMapRoomDisplay : TaskItem<Map>
	{
		Vector2 roomPositionCurrent;

		public TaskMapRoomDisplay(Map map, Vector2 roomPosition) : base(map)
		{
			this.roomPositionCurrent = roomPosition;
		}

		public override IEnumerator Execute()
		{
			// A show step is queued for each visited room. A room that is in a fight also adds a
			// one-second wait after its show step.
			foreach (Vector2 roomPosition in DungeonManager.GetMechanicus().data.visitedRooms)
			{
				var room = item.GetRoom(roomPosition);
				AppendStep(new StepRoomTileShow(room, false));
				foreach (var roomConnection in room.GetConnections())
				{
					// Only the current room is affected here. It is marked current and has its
					// road tiles focused, starting from each connection's first room. SetCurrent
					// runs immediately, once per connection, so a current room with no connections
					// is never marked current.
					if (roomPositionCurrent == roomPosition)
					{
						room.SetCurrent();
						foreach (var roadTile in roomConnection.GetRoadTiles(roomConnection.GetRoom1()))
						{
							AppendStep(new StepRoadTileFocus(roadTile));
						}
					}
				}

				if (room.IsFight())
				{
					AppendStep(new StepWait(1.0f));
				}
			}
			yield return Execute(new TaskMapEventRefresh(item));
		}
	}
}
