/*
 * A Unity component whose inspector-serialized fields hold the circle's settings. The fields are
 * exposed only through explicit IShape and IShapeCircle implementations. AutoCreateShape passes
 * the component itself, as that data, to the base CreateShape.
 */
using UnityEngine;
using Sirenix.OdinInspector;
using Sirenix.Utilities;
using Sirenix.Serialization;
using Vectrosity;

namespace ZenveVik.Shape {
    public class ShapeRendererCircle : ShapeRenderer<ShapeCircle>, IShapeCircle {
        [SerializeField]
        private Vector3 offset = Vector3.zero;
        [SerializeField]
        private float range;
        [SerializeField]
        private int smoothness;

		#region ShapeRenderer

		protected override void AutoCreateShape() {
            CreateShape(this);
        }

        #endregion

        #region IShape implementing

        /// <summary>
        /// Explicit implementations are reachable only through an IShape or IShapeCircle reference,
        /// not as public members.
        /// </summary>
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
