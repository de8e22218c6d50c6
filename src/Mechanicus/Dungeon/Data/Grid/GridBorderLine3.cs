/*
 * Builds one side of a grid node's square footprint as a two-point segment. The segment is lifted
 * by yOffset and tilted to follow the node's slope angle. The constructor computes the points
 * straight away, so the node and side fix the segment for life. GetCustomHashCode gives an integer
 * that the outline code checks against a set of excluded sides.
 */
using System.Collections.Generic;
using ZenveVik.PathFinding;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Grid
{
    public class GridBorderLine3
    {
        /// <summary>
        /// Side of the square as applied below: LEFT is −x, RIGHT is +x, TOP is +z, BOTTOM is −z.
        /// </summary>
        public enum POSITION
        {
            LEFT,
            TOP,
            RIGHT,
            BOTTOM
        }
        
        public readonly GridNode gridNode;
        public readonly POSITION position;
        /// <summary>
        /// Capacity two: the start and the end of the segment.
        /// </summary>
        public readonly List<Vector3> points = new List<Vector3>(2);

        public GridBorderLine3(GridNode gridNode, POSITION position, float yOffset)
        {
            this.gridNode = gridNode;
            this.position = position;

            CalculatePoints(yOffset);
        }

        /// <summary>
        /// Adds the side's enum value (LEFT 0 to BOTTOM 3) to the node's hash; a node hashing to 10
        /// gives 10, 11, 12 and 13 for LEFT, TOP, RIGHT and BOTTOM.
        /// </summary>
        public int GetCustomHashCode()
        {
            return gridNode.GetHashCode() + position.GetHashCode();
        }

        private void CalculatePoints(float yOffset)
        {
            Vector3 from = gridNode.Position;
            from.y += yOffset;

            Vector3 to = gridNode.Position;
            to.y += yOffset;

            Vector3 slope = gridNode.slope;

            Bounds bounds = gridNode.GetBounds();
            // Half the footprint's x size is used as the run for both slope axes, so each end
            // moves by offset·tan(angle): a size of 2 with a 45° slope moves an end by 1.
            float offset = bounds.size.x / 2;

            // Slope components are read as degrees and converted before Tan.
            const float DEG_RAD = Mathf.Deg2Rad;

            // Seen from above, the sides go clockwise (−x−z to −x+z, then to +x+z, then to +x−z,
            // then back), so each side ends where the next one starts.
            switch (position)
            {
                case POSITION.LEFT:
                    from.x -= bounds.size.x/2;
                    from.z -= bounds.size.z/2;
                    to.x -= bounds.size.x/2;
                    to.z += bounds.size.z/2;

                    // Only one slope axis is applied, and x wins when both are nonzero.
                    if (slope.x != 0)
                    {
                        from.y += offset*Mathf.Tan(slope.x*DEG_RAD);
                        to.y -= offset*Mathf.Tan(slope.x*DEG_RAD);
                    }
                    else if (slope.z != 0)
                    {
                        from.y -= offset*Mathf.Tan(slope.z*DEG_RAD);
                        to.y -= offset*Mathf.Tan(slope.z*DEG_RAD);
                    }
                    break;
                case POSITION.TOP:
                    from.x -= bounds.size.x/2;
                    from.z += bounds.size.z/2;
                    to.x += bounds.size.x/2;
                    to.z += bounds.size.z/2;

                    if (slope.x != 0)
                    {
                        from.y -= offset*Mathf.Tan(slope.x*DEG_RAD);
                        to.y -= offset*Mathf.Tan(slope.x*DEG_RAD);
                    }
                    else if (slope.z != 0)
                    {
                        from.y -= offset*Mathf.Tan(slope.z*DEG_RAD);
                        to.y += offset*Mathf.Tan(slope.z*DEG_RAD);
                    }
                    break;
                case POSITION.RIGHT:
                    from.x += bounds.size.x/2;
                    from.z += bounds.size.z/2;
                    to.x += bounds.size.x/2;
                    to.z -= bounds.size.z/2;

                    if (slope.x != 0)
                    {
                        from.y -= offset*Mathf.Tan(slope.x*DEG_RAD);
                        to.y += offset*Mathf.Tan(slope.x*DEG_RAD);
                    }
                    else if (slope.z != 0)
                    {
                        from.y += offset*Mathf.Tan(slope.z*DEG_RAD);
                        to.y += offset*Mathf.Tan(slope.z*DEG_RAD);
                    }
                    break;
                case POSITION.BOTTOM:
                    from.x += bounds.size.x/2;
                    from.z -= bounds.size.z/2;
                    to.x -= bounds.size.x/2;
                    to.z -= bounds.size.z/2;
                    
                    if (slope.x != 0)
                    {
                        from.y += offset*Mathf.Tan(slope.x*DEG_RAD);
                        to.y += offset*Mathf.Tan(slope.x*DEG_RAD);
                    }
                    else if (slope.z != 0)
                    {
                        from.y += offset*Mathf.Tan(slope.z*DEG_RAD);
                        to.y -= offset*Mathf.Tan(slope.z*DEG_RAD);
                    }
                    break;
            }
            
            // from goes first, which sets the segment's direction.
            points.Add(from);
            points.Add(to);
        }
        
        public List<Vector3> GetPoints()
        {
            return points;
        }
    }
}
