/*
 * Reveals a room tile by calling SetDisplay(true) on the tile given at construction, each time the
 * effect is applied.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectNodePlayerRoomTileReveal : GameEffectItem<NodePlayer> {
        private readonly RoomTile roomTile;

        public GameEffectNodePlayerRoomTileReveal(NodePlayer nodePlayer, RoomTile roomTile) : base(nodePlayer) {
            this.roomTile = roomTile;
        }

        public override void Apply() {
            roomTile.SetDisplay(true);
        }
    }
}
