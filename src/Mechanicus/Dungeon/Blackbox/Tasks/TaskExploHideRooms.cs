/*
 * Decides which room tiles on the map are displayed. It shuffles a copy of the tiles, then shows
 * revealable tiles until the mission's hidden event count runs out.
 */
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    using System.Collections;
    using System.Collections.Generic;
    using ZenveVik.Utils;
    using Mechanicus.Dungeon.Data.Level;
    using Mechanicus.Dungeon.Entities;

    public class TaskExploHideRooms : TaskItem<Map>
    {
        public TaskExploHideRooms(Map map) : base(map)
        {
        }

        public override IEnumerator Execute()
        {
            // The shuffle runs on a copy, so the collection the map returned is not reordered.
            var roomTiles = new List<RoomTile>(item.GetRoomTiles());
            roomTiles.Shuffle();
            var nbHiddenEvents = DungeonManager.mission.nbHiddenEvents;
            foreach (var roomTile in roomTiles)
            {
                // With a count of 2 and three revealable tiles, the first two in shuffled order
                // are displayed and all others are hidden.
                var canReveal = nbHiddenEvents > 0f && roomTile.CanReveal();
                roomTile.SetDisplay(canReveal);
                if (canReveal) nbHiddenEvents -= 1;
            }

            yield break;
        }
    }
}
