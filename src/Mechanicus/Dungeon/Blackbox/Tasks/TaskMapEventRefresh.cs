/*
 * Rebuilds which events the map shows. First every event in every room tile is hidden. Then events
 * in visited rooms are shown again, but only when the player may view that room's events. Doors
 * are shown only in the player's current room, and other events only while they are not ended.
 */
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using System.Collections;


namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskMapEventRefresh : TaskItem<Map>
    {
        public TaskMapEventRefresh(Map map) : base(map)
        {
        }

        public override IEnumerator Execute()
        {
            // hide all
            foreach (RoomTile roomTile in item.GetRoomTiles())
            {
                foreach (INodeDungeonEvent nodeDungeonEvent in roomTile.GetNodeEvents())
                {
                    // Because everything is hidden first, an event stays visible only if the
                    // second pass shows it again; e.g. a visited room whose events the player
                    // cannot view ends with all of them hidden.
                    yield return Execute(new TaskINodeDungeonEventHide(nodeDungeonEvent));
                }
            }

            // show visited rooms
            foreach (UnityEngine.Vector2 roomPosition in DungeonManager.GetMechanicus().data.visitedRooms)
            {
                RoomTile roomTile = item.GetRoom(roomPosition);
                bool isCurrentRoom = DungeonManager.GetMechanicus().data.room == roomPosition;

                if (SearchNodePlayerConstraints.CanViewRoomEvents(DungeonManager.GetMechanicus(), roomTile))
                {
                    foreach (INodeDungeonEvent nodeEvent in roomTile.GetNodeEvents())
                    {
                        // Doors skip the ended check and appear only in the current room, while
                        // other events appear in any viewable visited room until they are ended.
                        if (nodeEvent is INodeDungeonEventDoor nodeEventDoor)
                        {
                            if (isCurrentRoom)
                            {
                                yield return Execute(new TaskINodeDungeonEventShow(nodeEventDoor));
                            }
                        }
                        else
                        {
                            if (!SearchINodeDungeonEventConstraints.IsEnded(nodeEvent))
                            {
                                yield return Execute(new TaskINodeDungeonEventShow(nodeEvent));
                            }
                        }
                    }
                }
            }
        }
    }
}
