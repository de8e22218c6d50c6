/*
 * Hides every room tile of a map, one hide step per tile in the order GetRoomTiles returns them,
 * without changing game state.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionMapHide : ActionItem<Map>
    {
        public ActionMapHide(Map map) : base(map)
        {
        }

        public override void ManageGameEffects()
        {
      
        }

        public override void ManageSteps()
        {
            foreach (var roomTile in item.GetRoomTiles())
            {
                AppendStep(new StepRoomTileHide(roomTile));
            }
        }
    }
}
