/*
 * Pairs a breadth-first search tree over grid nodes with a NodeScarabs instance, and reports which
 * of a given set of grid nodes lie in that tree.
 */
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Entities;
using System.Collections.Generic;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    public class ScarabArea
    {
        // Attributes
        public readonly BFSGridNode bfsGridNode;
        public readonly NodeScarabs nodeScarab;

        // Constructor
        public ScarabArea( BFSGridNode bfsGridNode, NodeScarabs nodeScarab )
        {
            this.bfsGridNode = bfsGridNode;
            this.nodeScarab = nodeScarab;
        }

        // Public
        public List<GridNode> GetIntersect( IList<GridNode> gridNodes )
        {
            // Nested scan that compares with ==, so results follow the tree's node order and a
            // node listed twice in gridNodes appears twice. Cost grows with the product of both
            // counts.
            List<GridNode> _intersection = new List<GridNode>();
            foreach( GridNode _treeGridNode in this.bfsGridNode.GetNodes() )
            {
                foreach( GridNode _gridNode in gridNodes )
                {
                    if( _treeGridNode == _gridNode )
                    {
                        _intersection.Add( _treeGridNode );
                    }
                }
            }

            return _intersection;
        }
    }
}
