/*
 * A Unity component whose inspector-serialized fields hold the grid's settings. The fields are
 * exposed only through explicit IShape and IShapeGrid implementations. AutoCreateShape passes the
 * component itself, as that data, to the base CreateShape.
 */
using System.Collections.Generic;
using UnityEngine;
using Sirenix.OdinInspector;
using Sirenix.Utilities;
using Sirenix.Serialization;
using Vectrosity;

namespace ZenveVik.Shape {
    public class ShapeRendererGrid : ShapeRenderer<ShapeGrid>, IShapeGrid {
        [SerializeField]
        private Vector3 offset = Vector3.zero;
        [SerializeField]
        private float nodeSize;
        /// <summary>
        /// Both serialized lists are returned as the same instances. ShapeGrid reads slopes by node
        /// enumeration index, so slopes needs one entry for each node.
        /// </summary>
        [SerializeField]
        private List<Vector3> nodes;
		[SerializeField]
        private List<Vector3> slopes;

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

        #region IShapeGrid implementing

        float IShapeGrid.GetNodeSize () {
            return nodeSize;
        }

        ICollection<Vector3> IShapeGrid.GetNodes () {
            return nodes;
        }

        IList<Vector3> IShapeGrid.GetSlopes () {
            return slopes;
        }

        #endregion
    }
}
