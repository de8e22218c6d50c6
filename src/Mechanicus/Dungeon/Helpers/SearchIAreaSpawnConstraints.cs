/*
 * Decides where a playable unit may be placed when spawning. It uses only spawn areas that are not
 * for reinforcement. A one-cell unit must land inside such an area. Larger units instead need a
 * walkable square of neighbours reached by stepping up and right from the destination.
 */
using System.Linq;
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
    public static class SearchIAreaSpawnConstraints
    {
        public static bool IsForSpawn(IAreaSpawn areaSpawn)
        {
            return areaSpawn.IsForReinforcement() == false;
        }

        /// <summary>
        /// Scans every non-reinforcement spawn area and returns true at the first one whose grid
        /// nodes include gridNode.
        /// </summary>
        private static bool InArea(GridNode gridNode)
        {
            foreach (var areaSpawn in SearchIAreaSpawnFactory.GetAll())
            {
                if (areaSpawn.GetGridNodes().Contains(gridNode))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// For size above 1, walks size rows, moving one step up before every row after the first.
        /// In each row it takes size - 1 steps right, failing at the first missing or unwalkable
        /// node. For example, size 3 checks three rows of two right-hand neighbours each.
        /// </summary>
        public static bool CanSpawn(INodePlayable playable, GridNode destination)
        {
            int size = playable.GetSize();

            if (size == 1)
            {
                return InArea(destination);
            }

            var node = destination;
            for (int a = 0; a < size; ++a)
            {
                if (a != 0)
                {
                    node = GetGridNode(node, GridConfigSquare.top);
                    if (node == null) return false;
                }

                var half = GetGridNode(node, GridConfigSquare.right);
                if (half == null) return false;

                for (int b = 0; b < size - 2; ++b)
                {
                    half = GetGridNode(half, GridConfigSquare.right);
                    if (half == null) return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns null when the neighbour in that direction is missing or not walkable, so a null
        /// result covers both cases.
        /// </summary>
        private static GridNode GetGridNode(GridNode baseNode, IGridNodeDirection direction)
        {
            var node = baseNode.GetNode(direction);

            if (node == null)
            {
                return null;
            }

            if (node.Walkable == false)
            {
                return null;
            }

            return node;
        }
    }
}
