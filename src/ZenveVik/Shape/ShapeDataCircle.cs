using UnityEngine;
using Sirenix.OdinInspector;
using Sirenix.Utilities;
using Sirenix.Serialization;

namespace ZenveVik.Shape {
    /// <summary>
    /// Plain data copy of a circle shape. Fields are public and unchecked, so range and smoothness
    /// keep whatever values they were given.
    /// </summary>
    public class ShapeDataCircle : IShapeCircle {
        public Vector3 offset;
        public float range;
        public int smoothness;

        /// <summary>
        /// Initializes a new instance of the <see cref="ZenveVik.Shape.ShapeDataCircle"/> class - copy constructor.
        /// </summary>
        /// <param name="data">Data to copy.</param>
        public ShapeDataCircle (IShapeCircle data) 
            : this (data.GetOffset(), data.GetRange(), data.GetSmoothness()) {}

        /// <summary>
        /// Initializes a new instance of the <see cref="ZenveVik.Shape.ShapeDataCircle"/> class.
        /// </summary>
        /// <param name="offset">Offset in local coordinates</param>
        /// <param name="range">Radius (range)</param>
        /// <param name="smoothness">Smoothness (number of segments)</param>
        public ShapeDataCircle (Vector3 offset, float range, int smoothness) {
            // Values are stored as passed; no clamping of range or smoothness happens here.
            this.offset = offset;
            this.range = range;
            this.smoothness = smoothness;
        }

        #region IShape implementing
        
        Vector3 IShape.GetOffset () {
            return offset;
        }

        #endregion

        #region IShapeCircle implementing

        float IShapeCircle.GetRange () {
            return range;
        }

        int IShapeCircle.GetSmoothness () {
            return smoothness;
        }

        #endregion
    }
}
