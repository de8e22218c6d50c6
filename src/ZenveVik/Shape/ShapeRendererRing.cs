/*
 * A Unity component whose inspector-serialized fields hold the ring's settings. The fields are
 * exposed only through explicit IShape and IShapeRing implementations. AutoCreateShape passes the
 * component itself, as that data, to the base CreateShape.
 */
using UnityEngine;
using Sirenix.OdinInspector;
using Sirenix.Utilities;
using Sirenix.Serialization;
using Vectrosity;

namespace ZenveVik.Shape {
    public class ShapeRendererRing : ShapeRenderer<ShapeRing>, IShapeRing {
        [SerializeField]
        private Vector3 offset = Vector3.zero;
        [SerializeField]
        private float range;
        [SerializeField]
        private float thickness;
        [SerializeField]
        private int smoothness;

		#region ShapeRenderer

		protected override void AutoCreateShape() {
            CreateShape(this);
        }

        #endregion

        #region IShape implementing

        /// <summary>
        /// Explicit implementations are reachable only through an IShape or IShapeRing reference,
        /// not as public members.
        /// </summary>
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
