/*
 * Builds a flat ring mesh around an offset: an outer circle of Smoothness vertices at Range and an
 * inner circle at Range minus Thickness, joined by two triangles per segment. Settings come from
 * an IShapeRing source or from explicit values, and CreateData copies them back out as a
 * ShapeDataRing. The static InArea test checks whether a point's distance from a centre falls
 * inside the ring's band.
 */
using UnityEngine;

namespace ZenveVik.Shape
{
    public class ShapeRing : Shape
    {
        /// <summary>
        /// Default band width, used whenever the constructor is given a non-positive thickness.
        /// </summary>
        float thickness = 0.15f;

        public ShapeRing(IShapeRing data) : this(data.GetOffset(), data.GetRange(), data.GetThickness(), data.GetSmoothness()) { }
        public ShapeRing(Vector3 offset, float range, float thickness, int smoothness) : base()
        {
            this.Offset = offset;
            this.Range = range;
            this.Smoothness = smoothness;

            // Assigned through the property, so a thickness of zero or less leaves the 0.15
            // default in place.
            this.Thickness = thickness;
        }

        public float Thickness
        {
            get { return thickness; }
            set
            {
                if (value <= 0)
                    return;

                this.thickness = value;
                NotifyShapeModification();
            }
        }

        protected override ShapeGeometry GetGeometry()
        {
            // Each step needs two vertices (outer and inner) and six triangle indices; for
            // example, Smoothness 4 gives 8 vertices and 24 indices.
            ShapeGeometry geometry = new ShapeGeometry(Smoothness * 2, Smoothness * 6);

            float angle = 0f;

            //external
            float x, z;
            for (int i = 0; i < Smoothness; i++)
            {
                x = this.Offset.x + Range * (Mathf.Cos(angle * Mathf.Deg2Rad));
                z = this.Offset.z + Range * (Mathf.Sin(angle * Mathf.Deg2Rad));

                geometry.vertices[i] = new Vector3(x, 0.1f, z);

                angle += 360f / Smoothness;
            }

            //internal
            angle = 0f;

            for (int i = 0; i < Smoothness; i++)
            {
                x = this.Offset.x + (Range - Thickness) * (Mathf.Cos(angle * Mathf.Deg2Rad));
                z = this.Offset.z + (Range - Thickness) * (Mathf.Sin(angle * Mathf.Deg2Rad));

                // Inner vertices come after all the outer ones, so an inner index is the matching
                // outer index plus Smoothness.
                geometry.vertices[Smoothness + i] = new Vector3(x, 0.1f, z);

                angle += 360f / Smoothness;
            }

            for (int i = 0; i < Smoothness; i++)
            {
                geometry.triangles[6 * i] = i;
                geometry.triangles[6 * i + 1] = i + Smoothness;
                // The modulo wraps the last segment back to vertex 0; with Smoothness 4, segment 3
                // gives triangles (3,7,0) and (0,7,4).
                geometry.triangles[6 * i + 2] = (i + 1) % (Smoothness);

                geometry.triangles[6 * i + 3] = (i + 1) % (Smoothness);
                geometry.triangles[6 * i + 4] = i + Smoothness;
                geometry.triangles[6 * i + 5] = (((i + 1) % (Smoothness)) + Smoothness);
            }

            return geometry;
        }

        public override Ray[] GetRays(Transform tr)
        {
            Ray[] rays = new Ray[Smoothness];

            return rays;
        }

        public static bool InArea(IShapeRing data, Vector3 center, Vector3 lookAt, Vector3 point)
        {
            // Uses the full 3D distance and ignores lookAt; with range 2 and thickness 0.5, any
            // distance from 1.5 to 2, both ends included, counts as inside.
            float dist = Vector3.Distance(center, point);

            if (dist >= data.GetRange() - data.GetThickness() &&
                dist <= data.GetRange())
                return true;

            return false;
        }

        public ShapeDataRing CreateData()
        {
            return new ShapeDataRing(this.Offset, this.Range, this.Thickness, this.Smoothness);
        }
    }
}
