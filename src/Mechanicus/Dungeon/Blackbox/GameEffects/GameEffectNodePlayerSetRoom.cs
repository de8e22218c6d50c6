/*
 * Moves the player node to a room as a deferred effect. Apply overwrites data.room with the
 * position captured at construction, replacing whatever room was there.
 */
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectNodePlayerSetRoom : GameEffectItem<NodePlayer>
    {
        private Vector2 roomPosition;

        public GameEffectNodePlayerSetRoom(NodePlayer nodePlayer, Vector2 roomPosition) : base(nodePlayer)
        {
            this.roomPosition = roomPosition;
        }

        public override void Apply()
        {
            item.data.room = roomPosition;
        }
    }
}
