/*
 * Record tying a dungeon event to the rooms at the start and end of a connection.
 * RoomConnection.GetEvents filters these records by comparing start by reference.
 */
using UnityEngine;

using NesScripts.Controls.PathFind;

using ZenveVik.AssetLibrary;

using Mechanicus.Data.DungeonEvents;
using Mechanicus.Dungeon.Data.Libraries;

namespace Mechanicus.Dungeon.Entities
{
    public sealed class RoomConnectionEvent
    {
        public RoomTile start;
        public RoomTile end;

        public DungeonEvent dungeonEvent;

        public RoomConnectionEvent(RoomTile start, RoomTile end, DungeonEvent dungeonEvent)
        {
            this.start = start;
            this.end = end;
            this.dungeonEvent = dungeonEvent;
        }

        public RoomTile GetRoomStart()
        {
            return null;
        }
    }
}
