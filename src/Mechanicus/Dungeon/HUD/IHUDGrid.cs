using ZenveVik.PathFinding;

namespace Mechanicus.Dungeon.HUD
{
    /// <summary>
    /// Takes a ZenveVik.PathFinding GridNode, not the Pathfinding namespace one.
    /// </summary>
    public interface IHUDGrid
    {
        // =============== METHODS ================

        void RefreshPosition(GridNode gridNode);
    }
}
