/*
 * Stores the dungeon layout: bounds, room tiles, the connections between rooms, and the start
 * room. The defaults are zero-size bounds at the origin and two empty lists. SetDefaultValues
 * leaves startRoom unset, and DataLoaded does nothing.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Mechanicus.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Saves
{
    public class SaveDataDungeonMap : SaveData
    {
        public Bounds bounds;

        public List<RoomTileData> rooms;

        public List<RoomConnection> roomConnections;

        public RoomTileData startRoom;

        [OnSerializing]
        internal void OnSerializingMethod(StreamingContext context) { }

        [OnDeserialized]
        internal void OnDeserializedMethod(StreamingContext context) { }

        public override void SetDefaultValues()
        {
            bounds = new Bounds();

            rooms = new List<RoomTileData>();
            roomConnections = new List<RoomConnection>();
        }

        public override void DataLoaded()
        {

        }
    }
}
