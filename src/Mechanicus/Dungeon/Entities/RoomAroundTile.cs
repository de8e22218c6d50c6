/*
 * Tile next to a room, holding its position and the set of room sides it touches.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    public sealed class RoomAroundTile
    {
        public enum DIRECTION
        {
            LEFT,
            TOP,
            RIGHT,
            BOTTOM
        }

        public Vector2 position;
        /// <summary>
        /// A set, so adding the same direction twice keeps one entry. GetDirections returns this
        /// live set, not a copy.
        /// </summary>
        private HashSet<DIRECTION> directions = new HashSet<DIRECTION>();

        public RoomAroundTile(Vector2 position)
        {
            this.position = position;
        }

        public void AddDirection(DIRECTION direction)
        {
            directions.Add(direction);
        }

        public HashSet<DIRECTION> GetDirections()
        {
            return directions;
        }
    }
}
