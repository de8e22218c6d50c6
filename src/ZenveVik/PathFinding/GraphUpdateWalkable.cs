using UnityEngine;
using Pathfinding;

namespace ZenveVik.PathFinding
{
    // Deactive physics and erosion update by default and force set walkability
    public class GraphUpdateWalkable : GraphUpdateObject
    {
        public GraphUpdateWalkable(Bounds bounds, bool walkable) : base(bounds)
        {
            // Walkability is forced from the argument instead of being recomputed from colliders,
            // and penalties and erosion stay as they were.
            updatePhysics = false; // active if problems with tile resolution
            resetPenaltyOnPhysics = false;
            updateErosion = false;
            addMarginPhysics = false;

            modifyWalkability = true;
            setWalkability = walkable;
        }
    }
}
