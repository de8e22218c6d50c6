/*
 * Collects distinct border points and then turns them into one closed polyline, lifted by a fixed
 * y offset, plus a flat bounding box of their grid coordinates. Points must be added before
 * CalculatePoints runs. Each run appends to the list without clearing it, so a second run
 * duplicates every point.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Grid
{
    public class GridBorderLine
    {
        /// <summary>
        /// A set, so adding an equal point again has no effect.
        /// </summary>
        private readonly HashSet<GridBorderPoint> borderPoints = new HashSet<GridBorderPoint>();
        private readonly List<Vector3> points = new List<Vector3>();
        public Bounds bounds = new Bounds();
        private readonly float yOffset;

        public GridBorderLine(float yOffset)
        {
            this.yOffset = yOffset;
        }
        
        public void AddPoint(GridBorderPoint point)
        {
            borderPoints.Add(point);
        }

        public void CalculatePoints()
        {
            // Start x and z at extreme values so the first point always replaces them; with no
            // points the list indexing below throws.
            Vector3 min = new Vector3(float.MaxValue, 0f, float.MaxValue);
            Vector3 max = new Vector3(float.MinValue, 0f, float.MinValue);

            foreach (var borderPoint in borderPoints)
            {
                // Segments are joined in the set's enumeration order, not by walking along the
                // border.
                points.AddRange(borderPoint.GetPoints(yOffset));

                min.x = Mathf.Min(min.x, borderPoint.coord.x);
                min.z = Mathf.Min(min.z, borderPoint.coord.y);
                max.x = Mathf.Max(max.x, borderPoint.coord.x);
                max.z = Mathf.Max(max.z, borderPoint.coord.y);
            }
            
            // Repeating the first point closes the loop.
            points.Add(points[0]);

            // Grid coord.y maps to z and y stays 0, so the box is flat: coords (2,3) and (6,9)
            // give centre (4,0,6) and size (4,0,6).
            bounds = new Bounds(Vector3.Lerp(min, max, 0.5f), new Vector3(max.x - min.x, max.y - min.y, max.z - min.z));
            
        }
        
        public HashSet<GridBorderPoint> GetBorderPoints()
        {
            return borderPoints;
        }
        
        public List<Vector3> GetPoints()
        {
            return points;
        }
    }
}
