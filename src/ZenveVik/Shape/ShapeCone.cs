/*
 * Builds a flat fan-shaped sector on the XZ plane, plus the matching sight rays. TotalAngle and
 * RotationOffset bound the arc, Range sets its outer radius, and Smoothness sets the number of
 * segments. Smoothness is fixed from the constructor's angle. GetGeometry turns these values into
 * a banded triangle mesh in local space, and GetRays turns them into world-space rays through a
 * Transform. The static InArea tests a point against IShapeCone data without needing a ShapeCone
 * instance, and CreateData copies the current settings into a ShapeDataCone.
 */
using UnityEngine;
using Sirenix.OdinInspector;

namespace ZenveVik.Shape {
	public class ShapeCone : Shape {
        /// <summary>
        /// Arc width in degrees; the TotalAngle setter stores positive values modulo 360.
        /// </summary>
        float totalAngle = 90;
        float rotationOffset = 0;
        private bool largeBase = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="ZenveVik.Shape.ShapeCone"/> class - copy constructor.
        /// </summary>
        /// <param name="data">Data to copy.</param>
        public ShapeCone (IShapeCone data) 
            : this (data.GetOffset(), data.GetRange(), data.GetAngle(), data.GetRotationOffset()) {}

        /// <summary>
        /// Initializes a new instance of the <see cref="ZenveVik.Shape.ShapeCone"/> class.
        /// </summary>
        /// <param name="offset">Offset in local coordinates</param>
        /// <param name="range">Shape radius</param>
        /// <param name="totalAngle">Total angle</param>
        /// <param name="rotationOffset">Rotation offset</param>
        public ShapeCone (Vector3 offset, float range, float totalAngle, float rotationOffset) {
            Offset = offset;
            Range = range;
            RangeMax = range;
            TotalAngle = totalAngle;
            // The segment count comes from the raw argument, one segment per whole degree, so 45.7
            // gives 45 segments. Nothing in this class recomputes it when TotalAngle changes
            // later.
            Smoothness = (int)totalAngle;
            RotationOffset = rotationOffset;
        }

        /// <summary>
        /// Gets or sets the total angle of slice.
        /// </summary>
        /// <value>The total angle.</value>
        public float TotalAngle {
            get {
                return totalAngle;
            }
            set {
                // Non-positive angles are ignored and the previous value is kept. Positive values
                // wrap, so 450 is stored as 90 and 360 as 0.
                if (value <= 0) {
                    return;
                }

                totalAngle = value % 360;

                NotifyShapeModification();
            }
        }

        /// <summary>
        /// Gets or sets the rotation offset.
        /// </summary>
        /// <value>The rotation offset.</value>
        public float RotationOffset {
            get {
                return rotationOffset;
            }
            set {
                // Any value is accepted, and the C# remainder keeps the sign: 400 becomes 40 and
                // -30 stays -30.
                rotationOffset = value % 360;

                NotifyShapeModification();
            }
        }

        #region Shape implementing

        protected override ShapeGeometry GetGeometry () {
            // Each of the Smoothness + 1 spokes gets four vertices, and each of the Smoothness
            // segments gets six triangles (18 indices). For example, 90 segments give 364 vertices
            // and 1620 indices.
            ShapeGeometry geometry = new ShapeGeometry (Smoothness * 4 + 4, Smoothness * 6 * 3);

            //Assign geometry verticies
            float localRange = 1;
            // The first spoke sits at the start of the arc. With rotationOffset 0 and totalAngle
            // 90, the spokes run -45, -44, ... 45 degrees, measured from +X toward +Z.
            float dAngle = rotationOffset - totalAngle / 2; 
            float x, z;
            Vector3 vertexInner;
            Vector3 vertexOuter;
            float largeBaseSplitCoef = 1;
            float dAngleInner = rotationOffset - ((float)totalAngle / largeBaseSplitCoef / 2);
            Vector3 dirToCenter = new Vector3 (Mathf.Cos (rotationOffset * Mathf.Deg2Rad), 0, Mathf.Sin (rotationOffset * Mathf.Deg2Rad)).normalized;
            // Sets how much of each spoke the inner and outer bands take, as 1.31072 / Range.
            // Range 5.12 gives 0.256 and Range 10.24 gives 0.128.
            float secondaryVertexOffset = 0.512f / (Range / 2.56f);
            for (int i = 0; i <= Smoothness; i++) {
                // The outer vertex lies Range away from Offset along the current spoke angle, at
                // Offset's height.
                x = this.Offset.x + (this.Range * Mathf.Cos(dAngle * Mathf.Deg2Rad));
                z = this.Offset.z + (this.Range * Mathf.Sin(dAngle * Mathf.Deg2Rad));
                vertexOuter = new Vector3 (x, this.Offset.y, z);
                dAngle += (float)totalAngle / Smoothness;

                if (largeBase && dAngle < 180) {
                    Vector3 offsetInner = this.Offset - (dirToCenter.normalized * (Range - localRange));
                    offsetInner.y = this.Offset.y;
                    x = offsetInner.x + (this.Range * Mathf.Cos(dAngleInner * Mathf.Deg2Rad));
                    z = offsetInner.z + (this.Range * Mathf.Sin(dAngleInner * Mathf.Deg2Rad));
                    vertexInner = new Vector3 (x, this.Offset.y, z);

                    dAngleInner += ((float)(totalAngle / largeBaseSplitCoef) / Smoothness);
                }
                else {
                    // The inner vertex lies one unit (localRange) from Offset, along the direction
                    // of vertexOuter from the local origin. That direction is the spoke direction
                    // when Offset is zero.
                    vertexInner = this.Offset + (vertexOuter.normalized * localRange);
                }

                // The two middle vertices are pulled in from each end by secondaryVertexOffset of
                // the inner-to-outer span. Each spoke is thus split into inner, middle and outer
                // bands, whose UV v values run 0, 0.1, 0.9 and 1.
                Vector3 innerToOuter = (vertexOuter - vertexInner) * secondaryVertexOffset;
                geometry.vertices[4 * i] = vertexInner;
                geometry.vertices[4 * i + 1] = vertexInner + innerToOuter;
                geometry.vertices[4 * i + 2] = vertexOuter - innerToOuter;
                geometry.vertices[4 * i + 3] = vertexOuter;

                //Assign geometry colors
                geometry.colors[4 * i] = Color.white;
                geometry.colors[4 * i + 1] = Color.white;
                geometry.colors[4 * i + 2] = Color.white;
                geometry.colors[4 * i + 3] = Color.white;

                //Assign geometry uv coords
                float u;

                // U pins the first and last spokes to 0 and 1 and spreads the inner spokes over
                // 0.1 to 0.9. With Smoothness 4, spokes 1 to 3 get 0.3, 0.5 and 0.7.
                if (i == 0) { // Left border
                    u = 0;
                }
                else if (i == Smoothness) { // Right border
                    u = 1f;
                }
                else { // Internal 
                    u = 0.1f + (float)i / (float)Smoothness * 0.8f;
                }

                geometry.uvs[4 * i] = new Vector2 (u, 0);
                geometry.uvs[4 * i + 1] = new Vector2 (u, 0.1f);
                geometry.uvs[4 * i + 2] = new Vector2 (u, 0.9f);
                geometry.uvs[4 * i + 3] = new Vector2 (u, 1f);
            }

            //Assign geometry triangles
            for (int i = 0; i < Smoothness; i++) {
                //Left square
                geometry.triangles[18 * i] = i * 4 + 0 + 4;
                // Segment i joins spoke i (indices 4i..4i+3) to spoke i+1 (4i+4..4i+7). Each band
                // between matching vertex pairs becomes two triangles, starting with the inner
                // band.
                geometry.triangles[18 * i + 1] = i * 4 + 1;
                geometry.triangles[18 * i + 2] = 0 + i * 4;

                //Right top triangle
                geometry.triangles[18 * i + 3] = i * 4 + 0 + 4;
                geometry.triangles[18 * i + 4] = i * 4 + 0 + 4 + 1;
                geometry.triangles[18 * i + 5] = i * 4 + 1;

                // The last segment splits its middle band along the other diagonal. It uses
                // triangles (b1, b2, a1) and (a1, b2, a2) instead of (b1, a2, a1) and (b1, b2,
                // a2), where a is spoke i and b is spoke i+1.
                if (i == Smoothness - 1) {
                    //Right bottom triangle
                    geometry.triangles[18 * i + 6] = i * 4 + 0 + 4 + 1;
                    geometry.triangles[18 * i + 7] = i * 4 + 0 + 4 + 2;
                    geometry.triangles[18 * i + 8] = i * 4 + 1;

                    //Center square
                    geometry.triangles[18 * i + 9] = i * 4 + 1;
                    geometry.triangles[18 * i + 10] = i * 4 + 0 + 4 + 2;
                    geometry.triangles[18 * i + 11] = i * 4 + 2;
                }
                else {
                    //Right bottom triangle
                    geometry.triangles[18 * i + 6] = i * 4 + 0 + 4 + 1;
                    geometry.triangles[18 * i + 7] = i * 4 + 2;
                    geometry.triangles[18 * i + 8] = i * 4 + 1;

                    //Center square
                    geometry.triangles[18 * i + 9] = i * 4 + 0 + 4 + 1;
                    geometry.triangles[18 * i + 10] = i * 4 + 0 + 4 + 2;
                    geometry.triangles[18 * i + 11] = i * 4 + 2;
                }

                //Right square
                geometry.triangles[18 * i + 12] = i * 4 + 0 + 4 + 2;
                geometry.triangles[18 * i + 13] = i * 4 + 3;
                geometry.triangles[18 * i + 14] = i * 4 + 2;

                geometry.triangles[18 * i + 15] = i * 4 + 0 + 4 + 2;
                geometry.triangles[18 * i + 16] = i * 4 + 0 + 4 + 3;
                geometry.triangles[18 * i + 17] = i * 4 + 3;
            }

            return geometry;
        }
        
        public override Ray[] GetRays (Transform tr) {
            // Casts one ray per segment, starting at the arc's first edge and stepping by
            // totalAngle / Smoothness. For 90 degrees over 90 segments, the directions cover -45
            // to 44 degrees.
            Ray[] rays = new Ray[Smoothness];

            // All rays share one origin: the Offset point moved into world space. The directions
            // are rotated by the transform, while GetGeometry's vertices stay in local space.
            Vector3 pos = tr.position + tr.rotation * this.Offset;
            float currAngle = rotationOffset - totalAngle / 2;

            Vector3 forward;
            Vector3 dir;

            for (int i = 0; i < Smoothness; i++) {
                forward = tr.rotation * new Vector3 (Mathf.Cos (currAngle * Mathf.Deg2Rad), 0, Mathf.Sin (currAngle * Mathf.Deg2Rad));
                dir = forward.normalized;

                Ray visRay = new Ray (pos, dir);
                rays[i] = visRay;
                currAngle += (float)this.totalAngle / this.Smoothness;
            }

            return rays;
        }

        #endregion

        #region Static methods

        public static bool InArea (IShapeCone data, Vector3 center, Vector3 lookAt, Vector3 point) {
            // Distance is measured in 3D from center; the data's offset and rotation offset are
            // not read.
            float distance = Vector3.Distance (center, point);
            if (distance > data.GetRange ()) {
                return false;
            }

            // Half-angle test against the lookAt direction. With angle 90, a point 30 degrees off
            // the look direction passes and a point 50 degrees off fails.
            float angle = Vector3.Angle (point - center, lookAt - center);
            if (Mathf.Abs (angle) <= data.GetAngle () / 2) {
                return true;
            }

            return false;
        }

        public ShapeDataCone CreateData () {
            // Values are read through the properties, so the copy holds the wrapped angles.
            return new ShapeDataCone (Offset, Range, TotalAngle, RotationOffset);
        }
        #endregion
    }
}
