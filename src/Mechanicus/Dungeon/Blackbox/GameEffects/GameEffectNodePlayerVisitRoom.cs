/*
 * Marks a room as visited when applied by adding its position to the player node's visitedRooms
 * collection. Apply changes neither the current room nor any other field.
 */
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectNodePlayerVisitRoom : GameEffectItem<NodePlayer>
    {
        private Vector2 roomPosition;

        public GameEffectNodePlayerVisitRoom(NodePlayer nodePlayer, Vector2 roomPosition) : base(nodePlayer)
        {
            this.roomPosition = roomPosition;
        }

        public override void Apply()
        {
            item.data.visitedRooms.Add(roomPosition);
        }
    }
}
