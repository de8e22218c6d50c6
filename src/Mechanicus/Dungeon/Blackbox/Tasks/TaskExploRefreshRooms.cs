/*
 * Asks every room tile on the map to refresh its event, then yields once.
 */
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    using System.Collections;
    using Mechanicus.Dungeon.Data.Level;
    using Mechanicus.Dungeon.Entities;

    public class TaskExploRefreshRooms : TaskItem<Map>
    {
        public TaskExploRefreshRooms(Map map) : base(map)
        {
        }

        public override IEnumerator Execute()
        {
            // Rooms
            foreach (var roomTileData in item.GetRoomTiles()) roomTileData.RefreshEvent();

            yield return 0;
        }
    }
}
