/*
 * Wraps a pathfinding Grid built over an A* GridGraph and adds a flag that GridManager sets true
 * for the flying grid and false for the 1x1 grid.
 */
using UnityEngine;
using Mechanicus.Dungeon.Data.Level;
using ZenveVik.PathFinding;
using ZenveVik.Utils;

namespace Mechanicus.Dungeon.Data.Grid
{
    public class GridRoom : ZenveVik.PathFinding.Grid
    {
        public bool holeWalkability;
        public GridRoom(int sizeX, int sizeZ, Pathfinding.GridGraph graph, IGridConfig config, bool holeWalkability) : base(sizeX, sizeZ, graph, config)
        {
            this.holeWalkability = holeWalkability;
        }
    }
}
