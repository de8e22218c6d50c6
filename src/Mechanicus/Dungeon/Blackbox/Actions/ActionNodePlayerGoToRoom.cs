/*
 * Moves the player to the room at a map position. Game effects set that room as current and mark
 * it visited. A step shows the room tile only when the move is the start.
 */
using ZenveVik.AssetLibrary;
using UnityEngine;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
  public class ActionNodePlayerGoToRoom : ActionItem<NodePlayer>
  {
    private Vector2 roomPosition;
    private bool isStart;

    public ActionNodePlayerGoToRoom(NodePlayer nodePlayer, Vector2 roomPosition, bool isStart) : base(nodePlayer)
    {
      this.isStart = isStart;
      this.roomPosition = roomPosition;
    }

    public override void ManageGameEffects()
    {
      // Set-room is applied before visit-room, and both receive the same position.
      this.Apply((IGameEffect) new GameEffectNodePlayerSetRoom(this.item, this.roomPosition));
      this.Apply((IGameEffect) new GameEffectNodePlayerVisitRoom(this.item, roomPosition));
    }

    public override void ManageSteps()
    {
      // Looked up on the dungeon map with the same position the game effects use.
      RoomTile room = DungeonManager.map.GetRoom(this.roomPosition);
      if (this.isStart) {
        this.AppendStep((ITimelineable) new StepRoomTileShow(room, false), new TimelineConfig.LAYER?(), new TimelineConfig.SUB_LAYER?());
      }
    }
  }
}
