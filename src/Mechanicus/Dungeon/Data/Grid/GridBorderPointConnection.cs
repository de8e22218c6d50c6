/*
 * Links a corner of one node to a corner of another node, holding the originating point, the
 * target node and the target corner. GetPoints gives the world position of that target corner at a
 * chosen height above the node.
 */
using UnityEngine;
using System.Collections.Generic;
using ZenveVik.PathFinding;

namespace Mechanicus.Dungeon.Data.Grid
{
    public class GridBorderPointConnection
    {
        public readonly GridBorderPoint2 basePoint;
        public readonly GridNode connectedGridNode;
        public readonly GridBorderPoint2.POSITION connectedPosition;
        public readonly GridBorderPoint2.DIRECTION direction;

        public GridBorderPointConnection(GridBorderPoint2 basePoint, GridNode connectedGridNode, GridBorderPoint2.POSITION connectedPosition)
        {
            this.basePoint = basePoint;
            this.connectedGridNode = connectedGridNode;
            this.connectedPosition = connectedPosition;
        }

        /// <summary>
        /// Offsets from the connected node's centre by half its bounds on x and z; e.g. TOP_RIGHT
        /// of a node at (2, 0, 3) with 1 by 1 bounds gives (2.5, yOffset, 3.5).
        /// </summary>
        public List<Vector3> GetPoints(float yOffset)
        {
            Vector3 pos = connectedGridNode.Position;
            pos.y += yOffset;
            Bounds bounds = connectedGridNode.GetBounds();
            // A position value outside the four cases leaves the node centre unchanged.
            switch (connectedPosition) {
                case GridBorderPoint2.POSITION.BOTTOM_LEFT:
                    pos.x -= bounds.size.x / 2.0f;
                    pos.z -= bounds.size.z / 2.0f;
                    break;
                case GridBorderPoint2.POSITION.BOTTOM_RIGHT:
                    pos.x += bounds.size.x / 2.0f;
                    pos.z -= bounds.size.z / 2.0f;
                    break;
                case GridBorderPoint2.POSITION.TOP_LEFT:
                    pos.x -= bounds.size.x / 2.0f;
                    pos.z += bounds.size.z / 2.0f;
                    break;
                case GridBorderPoint2.POSITION.TOP_RIGHT:
                    pos.x += bounds.size.x / 2.0f;
                    pos.z += bounds.size.z / 2.0f;
                    break;
            }
            return new List<Vector3> { pos };
        }

        public override string ToString()
        {
            // Prints the originating node and corner, then the connected node and corner on a new
            // line.
            return base.ToString() + basePoint.gridNode + " " + basePoint.position + "\nConnection: " + connectedGridNode + " " + connectedPosition + "\n";
        }
    }
}
