/*
 * Room constants: a 10 by 10 node grid, unit-to-meter conversion factors that are both 1, and a
 * maximum room size of 9.
 */
namespace Mechanicus.Dungeon.Config
{
    public static class RoomConfig
    {
        #region GRID

        public const int GRID_NODE_SIZE_X = 10;
        public const int GRID_NODE_SIZE_Z = 10;

        public const float UNITY2METER = 1f;
        public const float METER2UNITY = 1f;

        #endregion

        #region ROOM

        public const int ROOM_SIZE_MAX = 9;

        #endregion
    }
}
