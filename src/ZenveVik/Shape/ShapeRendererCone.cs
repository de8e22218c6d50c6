/*
 * A Unity component whose inspector-serialized fields hold the cone's settings. The fields are
 * exposed only through explicit IShape and IShapeCone implementations. AutoCreateShape passes the
 * component itself, as that data, to the base CreateShape.
 */
using UnityEngine;
using Sirenix.OdinInspector;
using Sirenix.Utilities;
using Sirenix.Serialization;
using Vectrosity;

namespace ZenveVik.Shape {
    public class ShapeRendererCone : ShapeRenderer<ShapeCone>, IShapeCone {
        [SerializeField]
        private Vector3 offset = Vector3.zero;
        [SerializeField]
        private float range;
        [SerializeField]
        private float angle;
        [SerializeField]
        private float rotationOffset = 0;

		#region ShapeRenderer

		protected override void AutoCreateShape() {
            CreateShape(this);
        }

        #endregion

        #region IShape implementing

        Vector3 IShape.GetOffset () {
            return offset;
        }

        #endregion

        #region IShapeCone implementing

        float IShapeCone.GetRange () {
            return range;
        }

        /// <summary>
        /// ShapeCone's copy constructor takes this value as its total angle. There, a non-positive
        /// value, such as the serialized default of 0, is ignored by the TotalAngle setter.
        /// </summary>
        float IShapeCone.GetAngle () {
            return angle;
        }

        float IShapeCone.GetRotationOffset () {
            return rotationOffset;
        }

        #endregion
    }
}
