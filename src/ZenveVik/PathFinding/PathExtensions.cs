/*
 * Extension methods that measure and trim an A* Path by the polyline length of its vectorPath. Cut
 * relies on GetDistance to leave untouched any path no longer than the limit.
 */
using UnityEngine;
using Pathfinding;

namespace ZenveVik.PathFinding
{
    public class LinecastPointNotInsideNodeException : System.Exception
    {
        public LinecastPointNotInsideNodeException() {}
        public LinecastPointNotInsideNodeException(string message) : base(message) {}
        public LinecastPointNotInsideNodeException(string message, System.Exception inner) : base(message, inner) {}
    }

    public static class PathExtensions
    {
        /// <summary>
        /// Sums the distances between consecutive points; a null path or one with fewer than 2
        /// points gives 0.
        /// </summary>
        public static float GetDistance(this Path path) {
            if (path == null) {
                return 0;
            }

            var totalDist = 0f;

            for (var i = 0; i < path.vectorPath.Count-1; ++i) {
                totalDist += Vector3.Distance(path.vectorPath[i], path.vectorPath[i+1]);
            }

            return totalDist;
        }

        /// <summary>
        /// Shortens vectorPath in place to length endDistance. For points at x 0, 10, 20 and 30
        /// with endDistance 15: at i = 1 the running total reaches 20, t = (15 - 10) / 10 = 0.5,
        /// point 2 becomes x 15 and point 3 is removed.
        /// </summary>
        public static void Cut(this Path path, float endDistance) 
        {
            if (path == null) {
                return;
            }

            if (GetDistance(path) <= endDistance) {
                return;
            }

            var totalDist = 0f;

            for (var i = 0; i < path.vectorPath.Count-1; ++i) {
                var lastTotalDist = totalDist;
                var currentDist = Vector3.Distance(path.vectorPath[i], path.vectorPath[i+1]);
                totalDist += currentDist;

                if (totalDist >= endDistance) {
                    // Vector3.Lerp clamps t to [0, 1], so the new end point stays on segment i.
                    var finalPoint = Vector3.Lerp(path.vectorPath[i], path.vectorPath[i+1], (endDistance - lastTotalDist) / currentDist);
                    path.vectorPath[i+1] = finalPoint;

                    if (path.vectorPath.Count-1 > (i+1)) {
                        path.vectorPath.RemoveRange(i+2, path.vectorPath.Count-(i+2));
                    }
                    break;
                }
            }
        }
    }
}
