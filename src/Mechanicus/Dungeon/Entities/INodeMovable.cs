/*
 * Gives a movable node its grid plus the Seeker and traversal provider that decide which nodes a
 * path may cross and at what extra cost.
 */
using Mechanicus.Dungeon.Data.Grid;
using Pathfinding;

namespace Mechanicus.Dungeon.Entities
{
    public interface INodeMovable : INode
    {
        // =============== METHODS ================

        GridManager.GRID GetGrid();

        Seeker GetSeeker();

        ITraversalProvider GetTraversalProvider();
    }
}
