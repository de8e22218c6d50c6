/*
 * Builds a single flat quad on the XZ plane and a row of parallel sight rays across it.
 * RotationOffset turns the width axis away from +X. The quad spans Width along that axis, centered
 * on Offset, and reaches from one unit out to Range along the perpendicular. GetRays spreads
 * Smoothness + 1 ray origins across the width and points every ray along the perpendicular.
 * CreateData copies the settings into a ShapeDataRectangle.
 */
using UnityEngine;
using Sirenix.OdinInspector;

namespace ZenveVik.Shape {
	public class ShapeRectangle : Shape {
		private float width;
		private float rotationOffset;

        /// <summary>
        /// Initializes a new instance of the <see cref="ZenveVik.Shape.ShapeRectangle"/> class - copy constructor.
        /// </summary>
        /// <param name="data">Data to copy.</param>
		public ShapeRectangle (IShapeRectangle data) 
            : this (data.GetOffset(), data.GetWidth(), data.GetRange(), data.GetRotationOffset()) {}

        /// <summary>
        /// Initializes a new instance of the <see cref="ZenveVik.Shape.ShapeRectangle"/> class.
        /// </summary>
        /// <param name="offset">Offset in local coordinates</param>
        /// <param name="width">Width (size) of the rectangle (direction)</param>
        /// <param name="range">Range (size) of the rectangle (perpendicular direction)</param>
        /// <param name="rotationOffset">Rotation offset in degrees</param>
		public ShapeRectangle (Vector3 offset, float width, float range, float rotationOffset) {
            Offset = offset;
			Range = range;
			RangeMax = range;
            // Width goes through the setter, so a non-positive argument leaves width at 0 while
            // Smoothness still comes from the argument. An argument of 3.5 gives width 3.5 and 4
            // segments.
            Width = width;
            Smoothness = (int)width + 1; ;
			RotationOffset = rotationOffset;
        }

        /// <summary>
        /// Gets or sets the rectangle width.
        /// </summary>
        /// <value>The rectangle width.</value>
        public float Width {
            get {
                return width;
            }
            set {
                if (value <= 0) {
                    return;
                }

                width = value;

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
				// Any value is accepted and wrapped with its sign kept: 400 becomes 40 and -30
				// stays -30.
				rotationOffset = value % 360;

				NotifyShapeModification();
			}
		}

        #region Shape implementing

        protected override ShapeGeometry GetGeometry () {
            Debug.Log("Rectangle GetGeometry");
            ShapeGeometry geometry = new ShapeGeometry (4, 6);

			Vector3 forward = new Vector3 (Mathf.Cos (rotationOffset * Mathf.Deg2Rad),  0, Mathf.Sin (rotationOffset * Mathf.Deg2Rad));
			Vector3 dirToRight = new Vector3(-forward.z, 0, forward.x);
			
            // The near edge starts 1 unit along dirToRight rather than at Offset. Width 4, Range
            // 5, rotation 0 and zero Offset give corners (-2,0,1), (-2,0,5), (2,0,5) and (2,0,1).
            // A Range below 1 puts the far edge behind the near one.
            geometry.vertices[0] = this.Offset - width / 2 * forward + 1 * dirToRight;
            geometry.vertices[1] = this.Offset - width / 2 * forward + Range * dirToRight;
            geometry.vertices[2] = this.Offset + width / 2 * forward + Range * dirToRight;
            geometry.vertices[3] = this.Offset + width / 2 * forward + 1 * dirToRight;

            geometry.colors[0] = Color.white;
            geometry.colors[1] = Color.white;
            geometry.colors[2] = Color.white;
            geometry.colors[3] = Color.white;

            geometry.uvs[0] = new Vector2(0, 0);
            geometry.uvs[1] = new Vector2(0, 1);
            geometry.uvs[2] = new Vector2(1, 1);
            geometry.uvs[3] = new Vector2(1, 0);

			geometry.triangles [0] = 2;
			geometry.triangles [1] = 0;
			geometry.triangles [2] = 1;
			geometry.triangles [3] = 3;
			geometry.triangles [4] = 0;
			geometry.triangles [5] = 2;

            return geometry;
        }

        public override Ray[] GetRays (Transform tr) {
            // Smoothness + 1 rays, so each width edge gets a ray. Width 4 gives Smoothness 5, with
            // origins at -2, -1.2, -0.4, 0.4, 1.2 and 2 along forward.
            Ray[] rays = new Ray[this.Smoothness + 1];

			Vector3 forward = tr.rotation * new Vector3 (Mathf.Cos (rotationOffset * Mathf.Deg2Rad),  0, Mathf.Sin (rotationOffset * Mathf.Deg2Rad));
			// The perpendicular is taken from the already rotated forward, using only its x and z,
			// so every ray shares one direction.
			Vector3 dirToRight = new Vector3(-forward.z, 0, forward.x);
			
            float distToCenter = -this.width / 2;
            for (int i = 0; i <= this.Smoothness; i++) {
                // Origins start at the transform's Offset point, not at the quad's near edge one
                // unit out.
                Vector3 origin = tr.position + tr.rotation * this.Offset + distToCenter * forward;

                Vector3 dir = dirToRight.normalized * RangeMax;

                Ray visRay = new Ray(origin, dir);
                rays[i] = visRay;
                distToCenter += (float)this.width / this.Smoothness;
            }

            return rays;
        }

        #endregion

        #region Static methods

        public static bool InArea (IShapeRectangle data, Vector3 center, Vector3 lookAt, Vector3 point) {
            return false;
        }

        public ShapeDataRectangle CreateData () {
            // Width comes before range here, matching ShapeDataRectangle's constructor.
            return new ShapeDataRectangle (Offset, Width, Range, RotationOffset);
        }
        #endregion
    }
}
