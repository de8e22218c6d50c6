/*
 * Describes an area around an origin point: either a distance band (circle) or a distance band
 * narrowed to a wedge around a look direction (cone), each with an optional height window. A
 * caller may install a range transformer through Initialize, and GetRange then passes the
 * serialized band through it. InArea and GetNodes both fall back to GetRange whenever no explicit
 * band is passed in. GetNodes walks every node of a grid and keeps a node as soon as one of its
 * inner points passes InArea. It then drops that node if any supplied constraint returns true.
 */
using System;
using System.Collections.Generic;
using ZenveVik.PathFinding;
using ZenveVik.Utils;
using JetBrains.Annotations;
using Mechanicus.Dungeon.Config;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Helpers
{
    [Serializable]
    public abstract class AreaRange
    {
        [SerializeField] private ValueRangeFloat range;
        [SerializeField] private Vector3 offsetPosition = Vector3.zero;
        [SerializeField] protected bool yConstraint;
        [SerializeField, ShowIf("yConstraint")] protected ValueRangeFloat yConstraintRange;

        /// <summary>
        /// Optional transformer installed by Initialize; while it is null, GetRange returns the
        /// serialized band unchanged.
        /// </summary>
        Func<ValueRangeFloat, ValueRangeFloat> GetRangeFunc;

        /// <summary>
        /// Distance bounds are inclusive, so a point at exactly Min or Max still counts. Passing a
        /// range overrides the stored band for this one call.
        /// </summary>
        public abstract bool InArea(Vector3 origin, Vector3 lockAt, Vector3 point, [CanBeNull] ValueRangeFloat range = null);
        public abstract HashSet<GridNode> GetNodes(Grid grid, Vector3 origin, Vector3 lookAt, List<Func<GridNode, bool>> constraints, [CanBeNull] ValueRangeFloat range = null);

        public void Initialize(Func<ValueRangeFloat, ValueRangeFloat> GetRangeFunc)
        {
            this.GetRangeFunc = GetRangeFunc;
        }

        /// <summary>
        /// A transformer that adds 2 to Max would turn a serialized 1–3 band into 1–5 here, while
        /// GetRawRange would still return 1–3.
        /// </summary>
        public ValueRangeFloat GetRange()
        {
            if (GetRangeFunc == null)
            {
                return GetRawRange();
            }
            return GetRangeFunc(range);
        }

        public ValueRangeFloat GetRawRange()
        {
            return range;
        }

        public void SetRange(ValueRangeFloat range)
        {
            this.range = range;

        }

        public Vector3 GetOffsetPosition()
        {
            return offsetPosition;
        }

        /// <summary>
        /// Setting a window also switches the height check on, and nothing in this class switches
        /// it back off.
        /// </summary>
        public void SetYConstraint(ValueRangeFloat yConstraintRange)
        {
            yConstraint = true;
            this.yConstraintRange = yConstraintRange;
        }

        public bool HasYConstraint()
        {
            return yConstraint;
        }

        public ValueRangeFloat GetYConstraint()
        {
            return yConstraintRange;
        }
    }

    [Serializable]
    public class AreaRangeCircle : AreaRange
    {
        public override bool InArea(Vector3 origin, Vector3 lockAt, Vector3 point, [CanBeNull] ValueRangeFloat range = null)
        {
            if (range == null) range = GetRange();

            float distance = BattleGameplayConfig.GetDistance(origin, point);

            if (distance < range.Min || distance > range.Max) return false;

            if (yConstraint)
            {
                // The height difference is signed, so a window of -1..2 accepts points up to one
                // unit below and two units above the origin.
                float yDiff = point.y - origin.y;

                if (yDiff < yConstraintRange.Min || yDiff > yConstraintRange.Max) return false;
            }

            return true;
        }

        public override HashSet<GridNode> GetNodes(Grid grid, Vector3 origin, Vector3 lookAt, List<Func<GridNode, bool>> constraints, [CanBeNull] ValueRangeFloat range = null)
        {
            if (range == null) range = GetRange();

            HashSet<GridNode> nodes = new HashSet<GridNode>();
            IEnumerable<GridNode> gridNodes = grid.GetNodes();

            // Every node of the grid is tested, so the cost grows with the node count times the
            // number of inner points per node.
            foreach (GridNode node in gridNodes)
            {
                bool positionInArea = false;

                foreach (Vector3 point in node.GetInnerPoints())
                {
                    // Each inner point is moved to the origin's height before the test, so
                    // distance is measured in the horizontal plane. When a height window is set,
                    // yDiff is 0 here, and the node passes that check only if the window contains
                    // 0.
                    Vector3 pointY = point;
                    pointY.y = origin.y;

                    if (InArea(origin, lookAt, pointY, range))
                    {
                        positionInArea = true;
                        // One matching inner point is enough to count the node as inside, so the
                        // remaining points are skipped.
                        break;
                    }
                }

                if (!positionInArea) continue;

                if (constraints != null)
                {
                    bool ignoreNode = false;
                    foreach (Func<GridNode, bool> constraint in constraints)
                    {
                        // A constraint returning true excludes the node, and the first such
                        // constraint ends the check; a null list filters nothing.
                        if (constraint(node))
                        {
                            ignoreNode = true;
                            break;
                        }
                    }

                    if (ignoreNode) continue;
                }

                nodes.Add(node);
            }

            return nodes;
        }
    }

    [Serializable]
    public class AreaRangeCone : AreaRange
    {
        /// <summary>
        /// Full opening of the wedge in degrees; InArea compares against half of it on each side of
        /// the look direction.
        /// </summary>
        [SerializeField, Range(0, 360)] float angle;
        /// <summary>
        /// When true, the look target is moved to the origin's height, so the wedge stays
        /// horizontal even when that target sits higher or lower.
        /// </summary>
        [SerializeField] private bool snapLookAtYWithOrigin = false;

        public float GetAngle()
        {
            return angle;
        }

        public override bool InArea(Vector3 origin, Vector3 lockAt, Vector3 point, [CanBeNull] ValueRangeFloat range = null)
        {
            if (range == null) range = GetRange();

            float distance = BattleGameplayConfig.GetDistance(origin, point);

            if (distance < range.Min || distance > range.Max) return false;

            if (yConstraint)
            {
                float yDiff = point.y - origin.y;

                if (yDiff < yConstraintRange.Min || yDiff > yConstraintRange.Max) return false;
            }

            if (snapLookAtYWithOrigin)
            {
                // Vector3 is a struct, so this change stays local to this call.
                lockAt.y = origin.y;
            }

            // Vector3.Angle gives the unsigned angle between the two directions, from 0 to 180
            // degrees. With angle 90, a point 30 degrees off passes (30 ≤ 45) and one 50 degrees
            // off fails. With angle 360 the limit is 180, and every direction passes.
            float vectorAngle = Vector3.Angle(point - origin, lockAt - origin);

            if (vectorAngle > angle / 2.0f) return false;

            return true;
        }

        public override HashSet<GridNode> GetNodes(Grid grid, Vector3 origin, Vector3 lookAt, List<Func<GridNode, bool>> constraints, [CanBeNull] ValueRangeFloat range = null)
        {
            if (range == null) range = GetRange();

            // Flattening once here yields the same lookAt that InArea would produce, since
            // flattening it again changes nothing.
            if (snapLookAtYWithOrigin)
            {
                lookAt.y = origin.y;
            }

            HashSet<GridNode> nodes = new HashSet<GridNode>();
            IEnumerable<GridNode> gridNodes = grid.GetNodes();

            foreach (GridNode node in gridNodes)
            {
                bool positionInArea = false;

                // This is the same scan as the circle uses, with inner points flattened to the
                // origin's height, so the angle is also measured in the horizontal plane whenever
                // lookAt is flattened too.
                foreach (Vector3 point in node.GetInnerPoints())
                {
                    Vector3 pointY = point;
                    pointY.y = origin.y;

                    if (InArea(origin, lookAt, pointY, range))
                    {
                        positionInArea = true;
                        break;
                    }
                }

                if (!positionInArea) continue;

                if (constraints != null)
                {
                    bool ignoreNode = false;
                    foreach (Func<GridNode, bool> constraint in constraints)
                    {
                        if (constraint(node))
                        {
                            ignoreNode = true;
                            break;
                        }
                    }

                    if (ignoreNode) continue;
                }

                nodes.Add(node);
            }

            return nodes;
        }
    }
}
