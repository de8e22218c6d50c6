/*
 * Holds one scarab move as three readonly references fixed by the constructor: the target node,
 * the closest node and the grid path between them.
 */
using Mechanicus.Dungeon.Entities;
using ZenveVik.PathFinding;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    [System.Serializable]
    public class ScarabDestination
    {
        public readonly NodeScarabs nodeScarab;
        public readonly NodeScarabs nodeScarabClosest;
        public readonly GridPath gridPath;

        /// <summary>
        /// With this constructor all three fields stay null, and being readonly they cannot be
        /// assigned later.
        /// </summary>
        public ScarabDestination()
        {
        }

        public ScarabDestination(NodeScarabs nodeScarab, NodeScarabs nodeScarabClosest, GridPath gridPath)
        {
            this.nodeScarab = nodeScarab;
            this.nodeScarabClosest = nodeScarabClosest;
            this.gridPath = gridPath;
        }
    }
}
