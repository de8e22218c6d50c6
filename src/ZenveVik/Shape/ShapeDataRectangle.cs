using System;
using UnityEngine;
using Sirenix.OdinInspector;
using Sirenix.Utilities;
using Sirenix.Serialization;

namespace ZenveVik.Shape {
    /// <summary>
    /// Plain data copy of a rectangle. Its constructor takes width before range, while fields are
    /// listed range first.
    /// </summary>
    public class ShapeDataRectangle : IShapeRectangle {
        public Vector3 offset;
        public float range;
        public float width;
        public float rotationOffset;

        /// <summary>
        /// Initializes a new instance of the <see cref="ZenveVik.Shape.ShapeDataRectangle"/> class - copy constructor.
        /// </summary>
        /// <param name="data">Data to copy.</param>
        public ShapeDataRectangle (IShapeRectangle data) 
            : this (data.GetOffset(), data.GetWidth(), data.GetRange(), data.GetRotationOffset()) {}

        /// <summary>
        /// Initializes a new instance of the <see cref="ZenveVik.Shape.ShapeDataRectangle"/> class.
        /// </summary>
        /// <param name="offset">Offset in local coordinates</param>
        /// <param name="width">Width (size) of the rectangle (direction)</param>
        /// <param name="range">Range (size) of the rectangle (perpendicular direction)</param>
        /// <param name="rotationOffset">Rotation offset in degrees</param>
        public ShapeDataRectangle (Vector3 offset, float width, float range, float rotationOffset) {
            // Stored as given, with no positivity check or modulo.
            this.offset = offset;
            this.range = range;
            this.width = width;
            this.rotationOffset = rotationOffset;
        }

        #region IShape implementing
        
        Vector3 IShape.GetOffset () {
            return offset;
        }

        #endregion

        #region IShapeRectangle implementing

        float IShapeRectangle.GetWidth () {
            return width;
        }

        float IShapeRectangle.GetRange () {
            return range;
        }

        float IShapeRectangle.GetRotationOffset () {
            return rotationOffset;
        }

        #endregion
    }
}
