using System.Collections.Generic;
using UnityEngine;

namespace ZenveVik.Utils
{
    public static class IEnumerableVector2Extensions
    {
        /// <summary>
        /// Returns the centre of the axis-aligned bounding box of 2D points, not their mean,
        /// widened to a Vector3 with z 0.
        /// </summary>
        public static Vector3 FindCentroid(this IEnumerable<Vector2> points)
        {
            // A null sequence returns zero; an empty one also does, because min and max never
            // leave zero.
            if (points == null) return Vector2.zero;
            
            Vector2 minValues = Vector2.zero;
            Vector2 maxValues = Vector2.zero;

            bool first = true;
            foreach (Vector2 point in points)
            {
                if (first)
                {
                    // The first point seeds both bounds, so the origin is not included unless a
                    // point lies there.
                    minValues = point;
                    maxValues = point;
                    first = false;
                }
                if (point.x < minValues.x) minValues.x = point.x;
                if (point.x > maxValues.x) maxValues.x = point.x;
                if (point.y < minValues.y) minValues.y = point.y;
                if (point.y > maxValues.y) maxValues.y = point.y;
            }
            // For (0,0), (4,2) and (1,6) the bounds are (0,0) to (4,6), giving (2,3), while the
            // mean would be about (1.67,2.67).
            return minValues + 0.5f * (maxValues - minValues);
        }
    }
}
