/*
 * Adds a linear nearest-node search to any sequence of grid nodes.
 */
using System.Collections.Generic;
using UnityEngine;
using ZenveVik.PathFinding;

namespace Mechanicus.Dungeon.Data.Grid
{
    public static class IEnumerableGridNodeExtensions
    {
        /// <summary>
        /// Measures full 3D distance, y included; strict &lt; keeps the first of equally near
        /// nodes, and an empty sequence returns null.
        /// </summary>
        public static GridNode GetNearest(this IEnumerable<GridNode> nodes, Vector3 position)
        {
            float minDistance = float.MaxValue;
            GridNode nearest = null;
            foreach(GridNode node in nodes)
            {
                float distance = Vector3.Distance(position, node.Position);
                if(distance < minDistance)
                {
                    minDistance = distance;
                    nearest = node;
                }
            }
            return nearest;
        }
    }
}
