/*
 * Represents a point on the corner lattice of grid cells that a border line passes through,
 * together with the two cell sides it joins. coord is a corner index in the same units as the
 * node's x and z, and gridNode supplies the world position and cell size. GetPoints turns the
 * point into one world position where the line runs straight, or two slightly separated positions
 * where it turns, so a line drawn through successive points cuts the corner. GetOpposite and
 * GetOtherDirection let a caller walking the border find the side to continue through.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Mechanicus.Dungeon.Data.Grid
{
    public class GridBorderPoint
    {
        /// <summary>
        /// Sides of a cell as GetPoints offsets them: TOP moves toward +z and RIGHT toward +x.
        /// </summary>
        public enum DIRECTION
        {
            TOP,
            RIGHT,
            BOTTOM,
            LEFT
        }
        public ZenveVik.PathFinding.GridNode gridNode;
        public Vector2 coord;
        /// <summary>
        /// The two sides the border passes through at this point; their order sets the order of the
        /// points GetPoints returns for a turn.
        /// </summary>
        public DIRECTION connection1;
        public DIRECTION connection2;

        public GridBorderPoint(ZenveVik.PathFinding.GridNode gridNode, Vector2 coord, DIRECTION connection1, DIRECTION connection2)
        {
            this.gridNode = gridNode;
            this.coord = coord;
            this.connection1 = connection1;
            this.connection2 = connection2;
        }

        /// <summary>
        /// Maps each side to the one across the cell; a value outside the four named ones falls
        /// through to BOTTOM.
        /// </summary>
        public static DIRECTION GetOpposite(DIRECTION direction)
        {
            switch (direction) {
                case DIRECTION.BOTTOM:
                    return DIRECTION.TOP;
                case DIRECTION.TOP:
                    return DIRECTION.BOTTOM;
                case DIRECTION.LEFT:
                    return DIRECTION.RIGHT;
                case DIRECTION.RIGHT:
                    return DIRECTION.LEFT;
            }
            return DIRECTION.BOTTOM;
        }
        /// <summary>
        /// Given the side a walker arrived from, returns the other one; if direction matches
        /// neither connection, connection1 is returned.
        /// </summary>
        public DIRECTION GetOtherDirection(DIRECTION direction)
        {
            if(connection1 == direction)
            {
                return connection2;
            }
            return connection1;
        }
        public List<Vector3> GetPoints(float yOffset)
        {
            Vector3 pos = gridNode.Position;
            pos.y += yOffset;
            Bounds bounds = gridNode.GetBounds();
            // Moves from the node centre by whole cells to the corner index, then back half a
            // cell, so coord equal to (gridNode.x, gridNode.z) lands on the node's minimum-x,
            // minimum-z corner and coord.x one greater lands one cell further along x. Note that
            // coord.y is compared with the node's z.
            pos.x += bounds.size.x * (coord.x - gridNode.x);
            pos.z += bounds.size.z * (coord.y - gridNode.z);
            pos.x -= bounds.size.x / 2.0f;
            pos.z -= bounds.size.z / 2.0f;

            // Turn points sit one sixteenth of the cell size from the corner; a 1-unit cell gives
            // an offset of 0.0625.
            float deltaDist = 16f;
            // Opposite sides mean the line runs straight through, so the corner itself is the only
            // point.
            if(connection1 == GetOpposite(connection2))
            {
                return new List<Vector3> { pos};
            }
            else if (connection1 == DIRECTION.BOTTOM && connection2 == DIRECTION.LEFT || connection2 == DIRECTION.BOTTOM && connection1 == DIRECTION.LEFT)
            {
                Vector3 v1 = pos;
                v1.x -= bounds.size.x/ deltaDist;
                Vector3 v2 = pos;
                v2.z -= bounds.size.z / deltaDist;
                // The point nudged toward connection1's side comes first, e.g. LEFT then BOTTOM
                // gives the -x point before the -z point.
                if (connection1 == DIRECTION.LEFT)
                {
                    return new List<Vector3> { v1, v2 };
                }
                else
                {
                    return new List<Vector3> { v2, v1 };
                }
            }
            else if (connection1 == DIRECTION.BOTTOM && connection2 == DIRECTION.RIGHT || connection2 == DIRECTION.BOTTOM && connection1 == DIRECTION.RIGHT)
            {
                Vector3 v1 = pos;
                v1.x += bounds.size.x / deltaDist;
                Vector3 v2 = pos;
                v2.z -= bounds.size.z / deltaDist;
                if (connection1 == DIRECTION.RIGHT)
                {
                    return new List<Vector3> { v1, v2};
                }
                else
                {
                    return new List<Vector3> { v2, v1};
                }
            }
            else if (connection1 == DIRECTION.TOP && connection2 == DIRECTION.LEFT || connection2 == DIRECTION.TOP && connection1 == DIRECTION.LEFT)
            {
                Vector3 v1 = pos;
                v1.x -= bounds.size.x / deltaDist;
                Vector3 v2 = pos;
                v2.z += bounds.size.z / deltaDist;
                if (connection1 == DIRECTION.LEFT)
                {
                    return new List<Vector3> { v1, v2 };
                }
                else
                {
                    return new List<Vector3> { v2, v1 };
                }
            }
            else if (connection1 == DIRECTION.TOP && connection2 == DIRECTION.RIGHT || connection2 == DIRECTION.TOP && connection1 == DIRECTION.RIGHT)
            {
                Vector3 v1 = pos;
                v1.x += bounds.size.x / deltaDist;
                Vector3 v2 = pos;
                v2.z += bounds.size.z / deltaDist;
                if (connection1 == DIRECTION.RIGHT)
                {
                    return new List<Vector3> { v1, v2 };
                }
                else
                {
                    return new List<Vector3> { v2, v1 };
                }
            }
            else
            {
                // Reached when both connections name the same side, which returns the bare corner.
                return new List<Vector3> { pos };
            }
        }

        public override string ToString()
        {
            return base.ToString() + " " + gridNode +" " + coord.ToString() + " " + connection1.ToString() + " " + connection2.ToString();
        }
    }
}
