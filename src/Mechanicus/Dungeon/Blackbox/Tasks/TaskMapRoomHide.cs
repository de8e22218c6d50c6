/*
 * Resets the map visuals before a move. Every room except the target is hidden, and visited rooms
 * are marked visited. Where the player may view a visited room's events, hide steps are queued for
 * the event triggers. Every road tile also gets a blur step.
 */
using System.Collections;
using System.Linq;
using ZenveVik.Utils.YieldInstruction;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskMapRoomHide : TaskItem<Map>
	{
		readonly Vector2 roomPosition;
		
		public TaskMapRoomHide(Map map, Vector2 roomPosition) : base(map)
		{
			this.roomPosition = roomPosition;
		}

		public override IEnumerator Execute()
		{
			foreach (var room in item.GetRoomTiles())
			{
				if (room.GetPosition() != roomPosition)
				{
					// Hide and Visit take effect immediately, while the event and road changes are
					// only queued as timeline steps.
					room.Hide();
				}
			}
			// This loop variable shadows the roomPosition field, so here it means each visited
			// room, not the target room.
			foreach (var roomPosition in DungeonManager.GetMechanicus().data.visitedRooms)
			{
				var room = item.GetRoom(roomPosition);
				room.Visit();
				if (SearchNodePlayerConstraints.CanViewRoomEvents(DungeonManager.GetMechanicus(), room))
				{
					foreach (INodeDungeonEvent e in room.GetNodeEvents())
					{
						AppendStep(new StepUIDungeonEventTriggerHide(e));
					}
				}
			}
			foreach (RoomConnection roomConnection in item.GetRoomConnections())
			{
				foreach (RoadTile roadTile in roomConnection.GetRoadTiles(roomConnection.GetRoom1()))
				{
					// A road counts as visited only when both rooms it links are in visitedRooms.
					// For example, a road from a visited room to an unvisited one gets isVisited
					// false.
					var isVisited = DungeonManager.GetMechanicus().data.visitedRooms.Contains(roomConnection.GetRoom1().GetPosition()) && DungeonManager.GetMechanicus().data.visitedRooms.Contains(roomConnection.GetRoom2().GetPosition());
					AppendStep(new StepRoadTileBlur(roadTile, isVisited));
				}
			}
			yield break;
		}
	}
}
