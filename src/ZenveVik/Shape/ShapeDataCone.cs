using UnityEngine;
using Sirenix.OdinInspector;
using Sirenix.Utilities;
using Sirenix.Serialization;

namespace ZenveVik.Shape {
    /// <summary>
    /// Plain data copy of a cone: offset, range, angle and rotation offset in degrees.
    /// </summary>
    public class ShapeDataCone : IShapeCone {
        public Vector3 offset;
        public float range;
        public float angle;
        public float rotationOffset;

        /// <summary>
        /// Initializes a new instance of the <see cref="ZenveVik.Shape.ShapeDataCone"/> class - copy constructor.
        /// </summary>
        /// <param name="data">Data to copy.</param>
        public ShapeDataCone (IShapeCone data) 
            : this (data.GetOffset(), data.GetRange(), data.GetAngle(), data.GetRotationOffset()) {}

        /// <summary>
        /// Initializes a new instance of the <see cref="ZenveVik.Shape.ShapeDataCone"/> class.
        /// </summary>
        /// <param name="offset">Offset in local coordinates</param>
        /// <param name="range">Radius (range)</param>
        /// <param name="angle">Angle in degrees</param>
        /// <param name="rotationOffset">Rotation offset in degrees</param>
        public ShapeDataCone (Vector3 offset, float range, float angle, float rotationOffset) {
            // Stored as given; unlike ShapeCone, the angle is not wrapped to 360 and non-positive
            // values are not rejected.
            this.offset = offset;
            this.range = range;
            this.angle = angle;
            this.rotationOffset = rotationOffset;
        }

        #region IShape implementing
        
        Vector3 IShape.GetOffset () {
            return offset;
        }

        #endregion

        #region IShapeCone implementing

        float IShapeCone.GetRange () {
            return range;
        }

        float IShapeCone.GetAngle () {
            return angle;
        }

        float IShapeCone.GetRotationOffset () {
            return rotationOffset;
        }

        #endregion
    }
}
