/*
 * Specializes the generic BFS base for RoomTile, starting from a given tile, with an empty Setup
 * and no additional nodes, so traversal depends entirely on the base class.
 */
using System.Collections.Generic;
using ZenveVik.Utils.BFS;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Entities
{
    public class BFSRoomTile : BFS<RoomTile>
    {
        public BFSRoomTile(RoomTile start) : base(start)
        {
            
        }
        
        protected override void Setup()
        {
        }
        
        protected override IEnumerable<RoomTile> GetAdditionnalNodes(BFSData<RoomTile> data)
        {
            yield break;
        }
    }
}
