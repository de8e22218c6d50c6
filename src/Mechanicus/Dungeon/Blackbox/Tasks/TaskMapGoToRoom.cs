/*
 * Moves the party to a room in three stages, run in order. First the other rooms are hidden, then
 * the party is placed in the start room or walks to the next one, and finally the visited rooms
 * are shown again.
 */
using System.Collections;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskMapGoToRoom : TaskItem<Map>
	{
		bool isStart;
		Vector2 roomPosition;

		public TaskMapGoToRoom(Map map, Vector2 roomPosition, bool isStart) : base(map)
		{
			this.isStart = isStart;
			this.roomPosition = roomPosition;
		}

		public override IEnumerator Execute()
		{
			yield return Execute(new TaskMapRoomHide(item, roomPosition));
			// isStart chooses start-room placement instead of the walk along a room connection.
			if (isStart)
			{
				yield return Execute(new TaskMapGoToStartRoom(item, roomPosition));
			}
			else
			{
				yield return Execute(new TaskMapGoToNextRoom(item, roomPosition));
			}
			yield return Execute(new TaskMapRoomDisplay(item, roomPosition));
		}
	}
}
