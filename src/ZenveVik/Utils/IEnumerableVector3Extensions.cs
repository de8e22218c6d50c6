using System.Collections.Generic;
using UnityEngine;

namespace ZenveVik.Utils
{
    public static class IEnumerableVector3Extensions
    {
        /// <summary>
        /// Returns the centre of the axis-aligned bounding box of 3D points, halfway between the
        /// smallest and largest value on each axis, not the mean of the points.
        /// </summary>
        public static Vector3 FindCentroid(this IEnumerable<Vector3> points)
        {
            // A null sequence returns zero; an empty one also does, because min and max keep their
            // zero start.
            if (points == null) return Vector3.zero;
            
            Vector3 minValues = Vector3.zero;
            Vector3 maxValues = Vector3.zero;

            bool first = true;
            foreach (Vector3 point in points)
            {
                if (first)
                {
                    // Seeding from the first point keeps the origin out of the bounds.
                    minValues = point;
                    maxValues = point;
                    first = false;
                }
                if (point.x < minValues.x) minValues.x = point.x;
                if (point.x > maxValues.x) maxValues.x = point.x;
                if (point.y < minValues.y) minValues.y = point.y;
                if (point.y > maxValues.y) maxValues.y = point.y;                
                if (point.z < minValues.z) minValues.z = point.z;
                if (point.z > maxValues.z) maxValues.z = point.z;
            }
            // For (1,1,1), (3,5,1) and (2,2,9) the bounds are (1,1,1) to (3,5,9), giving (2,3,5).
            var result = minValues + 0.5f * (maxValues - minValues);
            return result;
        }
    }
}
