/*
 * A Unity component whose inspector-serialized fields hold the rectangle's settings. The fields
 * are exposed only through explicit IShape and IShapeRectangle implementations. AutoCreateShape
 * passes the component itself, as that data, to the base CreateShape.
 */
using UnityEngine;
using Sirenix.OdinInspector;
using Sirenix.Utilities;
using Sirenix.Serialization;
using Vectrosity;

namespace ZenveVik.Shape {
    public class ShapeRendererRectangle : ShapeRenderer<ShapeRectangle>, IShapeRectangle {
        [SerializeField]
        private Vector3 offset = Vector3.zero;
        [SerializeField]
        private float range;
        [SerializeField]
        private float width;
        [SerializeField]
        private float rotationOffset = 0;

        #region ShapeRenderer

        protected override void AutoCreateShape () {
            CreateShape (this);
        }

        #endregion

        #region IShape implementing

        Vector3 IShape.GetOffset () {
            return offset;
        }
        #endregion

        #region IShapeRectangle implementing

        float IShapeRectangle.GetRange () {
            return range;
        }

        /// <summary>
        /// Range and width have separate getters, so the field order here does not matter, even
        /// though ShapeRectangle takes width before range.
        /// </summary>
        float IShapeRectangle.GetWidth () {
			return width;
        }

        float IShapeRectangle.GetRotationOffset () {
            return rotationOffset;
        }

        #endregion
    }
}
