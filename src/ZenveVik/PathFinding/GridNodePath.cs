/*
 * Stores an ordered list of grid cells and turns it into world points taken from each cell's graph
 * node. The grid argument is not kept.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ZenveVik.PathFinding
{
    public class GridNodePath
    {
        public readonly List<GridNode> tiles = new List<GridNode>();

        public GridNodePath(Grid grid, List<GridNode> tiles)
        {
            // Keeps the caller's list itself, so later changes to it show here; GetFirst and
            // GetLast throw on an empty list.
            this.tiles = tiles;
        }

        public List<Vector3> ToVector3()
        {
            List<Vector3> points = new List<Vector3>();

            foreach (var tile in tiles)
            {
                points.Add((Vector3)tile.graphNode.position);
            }

            return points;
        }

        public GridNode GetFirst()
        {
            return tiles[0];
        }

        public GridNode GetLast()
        {
            return tiles[tiles.Count - 1];
        }
    }
}
