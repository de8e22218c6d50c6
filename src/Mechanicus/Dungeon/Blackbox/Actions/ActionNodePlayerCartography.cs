/*
 * Reveals a list of room tiles for the player. One reveal game effect is applied per tile, and no
 * timeline steps are queued.
 */
using ZenveVik.AssetLibrary;
using System.Collections.Generic;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
  public class ActionNodePlayerCartography : ActionItem<NodePlayer>
  {
    private readonly List<RoomTile> roomTiles;

    public ActionNodePlayerCartography(NodePlayer nodePlayer, List<RoomTile> roomTiles) : base(nodePlayer) => this.roomTiles = roomTiles;

    public override void ManageGameEffects()
    {
      // Tiles are revealed in list order, and an empty list applies no effect.
      foreach (RoomTile roomTile in roomTiles)
        this.Apply((IGameEffect) new GameEffectNodePlayerRoomTileReveal(this.item, roomTile));
    }

    public override void ManageSteps() {}
  }
}
