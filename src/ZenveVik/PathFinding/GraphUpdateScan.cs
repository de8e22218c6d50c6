/*
 * Builds a graph update over the given bounds that redoes the physics checks there without
 * widening the bounds by the collision margin.
 */
using UnityEngine;
using Pathfinding;

namespace ZenveVik.PathFinding
{
    // Deactive erosion update by default
    public class GraphUpdateScan : GraphUpdateObject
    {
        public GraphUpdateScan(Bounds bounds) : base(bounds)
        {
            updatePhysics = true;
            addMarginPhysics = false;
            updateErosion = false;
        }
    }
}
