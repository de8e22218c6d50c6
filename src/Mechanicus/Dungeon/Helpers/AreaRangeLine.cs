/*
 * Tests whether a point lies on a narrow line running from an origin toward a look-at point, and
 * collects the grid nodes that do. InArea first checks the distance against a range, then
 * optionally checks the vertical offset, then requires the direction to the point to be within 1
 * degree of the look direction. GetNodes runs InArea on each node's inner points, flattened to the
 * origin's height. It keeps a node if any of those points passes, then drops it if any constraint
 * callback returns true.
 */
using System;
using System.Collections.Generic;
using ZenveVik.PathFinding;
using ZenveVik.Utils;
using JetBrains.Annotations;
using Mechanicus.Dungeon.Config;
using UnityEngine;

namespace Mechanicus.Dungeon.Helpers
{
    [Serializable]
    public class AreaRangeLine : AreaRange
    {
        /// <summary>
        /// When set, the look-at point is moved to the origin's height, so the line stays
        /// horizontal even if the target is higher or lower.
        /// </summary>
        [SerializeField] private bool snapLookAtYWithOrigin;

        /// <summary>
        /// Returns false at the first failed check, so the cheaper distance test runs before the
        /// angle test. A null range falls back to GetRange().
        /// </summary>
        public override bool InArea(Vector3 origin, Vector3 lockAt, Vector3 point, [CanBeNull] ValueRangeFloat range = null)
        {
            if (range == null)
            {
                range = GetRange();
            }

            var distance = BattleGameplayConfig.GetDistance(origin, point);

            // Both bounds are inclusive: with Min 2 and Max 5, distances of 2 and 5 pass and 5.1
            // fails.
            if (distance < range.Min || distance > range.Max)
            {
                return false;
            }

            float yDistance;

            // The vertical offset is signed, point minus origin, so a point 1 unit below the
            // origin gives -1.
            if (yConstraint)
            {
                yDistance = point.y - origin.y;

                if (yDistance < yConstraintRange.Min || yDistance > yConstraintRange.Max)
                {
                    return false;
                }
            }

            if (snapLookAtYWithOrigin)
            {
                lockAt.y = origin.y;
            }

            // Vector3.Angle returns degrees, so a point more than 1 degree off the look direction
            // is rejected, whatever its distance.
            var angle = Vector3.Angle(point - origin, lockAt - origin);
            if (angle > 1)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks every node in the grid, so the cost grows with grid size. A null constraints list
        /// skips exclusion entirely.
        /// </summary>
        public override HashSet<GridNode> GetNodes(Grid grid, Vector3 origin, Vector3 lookAt, List<Func<GridNode, bool>> constraints, [CanBeNull] ValueRangeFloat range = null)
        {
            if (range == null)
            {
                range = GetRange();
            }

            if (snapLookAtYWithOrigin)
            {
                lookAt.y = origin.y;
            }

            var nodes = new HashSet<GridNode>();

            foreach (var node in grid.GetNodes())
            {
                bool inArea = false;
                foreach (var innerPoint in node.GetInnerPoints())
                {
                    var innerPointBase = innerPoint;
                    // Each inner point is set to the origin's height, so the y check in InArea
                    // sees an offset of 0 for these points.
                    innerPointBase.y = origin.y;
                    if (InArea(origin, lookAt, innerPointBase, range))
                    {
                        inArea = true;
                        break;
                    }
                }

                if (!inArea)
                {
                    continue;
                }

                bool excluded = false;
                if (constraints != null)
                {
                    foreach (var constraint in constraints)
                    {
                        // A constraint returning true removes the node; a node passing all
                        // constraints is kept.
                        if (constraint(node))
                        {
                            excluded = true;
                            break;
                        }
                    }
                }

                if (excluded)
                {
                    continue;
                }

                nodes.Add(node);
            }

            return nodes;
        }
    }
}
