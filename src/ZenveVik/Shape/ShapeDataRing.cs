using UnityEngine;
using Sirenix.OdinInspector;
using Sirenix.Utilities;
using Sirenix.Serialization;

namespace ZenveVik.Shape {
    /// <summary>
    /// Plain data copy of a ring: radius, thickness and segment count.
    /// </summary>
    public class ShapeDataRing : IShapeRing {
        public Vector3 offset;
        public float range;
        public float thickness;
        public int smoothness;

        /// <summary>
        /// Initializes a new instance of the <see cref="ZenveVik.Shape.ShapeDataRing"/> class - copy constructor.
        /// </summary>
        /// <param name="data">Data to copy.</param>
        public ShapeDataRing (IShapeRing data) 
            : this (data.GetOffset(), data.GetRange(), data.GetThickness(), data.GetSmoothness()) {}

        /// <summary>
        /// Initializes a new instance of the <see cref="ZenveVik.Shape.ShapeDataRing"/> class.
        /// </summary>
        /// <param name="offset">Offset in local coordinates</param>
        /// <param name="range">Radius</param>
        /// <param name="thickness">Thickness</param>
        /// <param name="smoothness">Smoothness (number of segments)</param>
        public ShapeDataRing (Vector3 offset, float range, float thickness, int smoothness) {
            // Stored as given; none of the values are checked.
            this.offset = offset;
            this.range = range;
            this.smoothness = smoothness;
            this.thickness = thickness;
        }

        #region IShape implementing

        Vector3 IShape.GetOffset () {
            return offset;
        }

        #endregion

        #region IShapeRing implementing

        float IShapeRing.GetRange () {
            return range;
        }

        float IShapeRing.GetThickness () {
            return thickness;
        }

        int IShapeRing.GetSmoothness () {
            return smoothness;
        }

        #endregion
    }
}
