using System.Collections.Generic;
using UnityEngine;
using Sirenix.OdinInspector;
using Sirenix.Utilities;
using Sirenix.Serialization;

namespace ZenveVik.Shape {
    /// <summary>
    /// Plain data for a grid. The node and slope collections are stored by reference, not copied.
    /// </summary>
    public class ShapeDataGrid : IShapeGrid {
        public Vector3 offset;
        public float nodeSize;
        public ICollection<Vector3> nodes;
        public IList<Vector3> slopes;

        /// <summary>
        /// Initializes a new instance of the <see cref="ZenveVik.Shape.ShapeDataGrid"/> class - copy constructor.
        /// </summary>
        /// <param name="data">Data to copy.</param>
        public ShapeDataGrid (IShapeGrid data) 
            : this (data.GetOffset(), data.GetNodeSize(), data.GetNodes(), data.GetSlopes()) {}

        /// <summary>
        /// Initializes a new instance of the <see cref="ZenveVik.Shape.ShapeDataGrid"/> class.
        /// </summary>
        /// <param name="offset">Offset in local coordinates</param>
        /// <param name="nodeSize">Size of the each grid node</param>
        /// <param name="nodes">Grid nodes</param>
        /// <param name="slopes">Node slopes</param>
        public ShapeDataGrid (Vector3 offset, float nodeSize, ICollection<Vector3> nodes, IList<Vector3> slopes) {
            this.offset = offset;
            this.nodeSize = nodeSize;
            // Same collection instances as the caller's, so later changes to them show up here.
            this.nodes = nodes;
            this.slopes = slopes;
        }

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
