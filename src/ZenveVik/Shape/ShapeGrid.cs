/*
 * Builds a mesh with one square tile per grid node, flat or tilted. Each node position is scaled
 * by nodeSize and shifted by Offset. GetGeometry walks the node collection twice. The first pass
 * finds the XZ bounds, which it stores in the public boundsMin, boundsMax and nodeUVSize fields.
 * The second pass emits four vertices, two triangles, a per-tile UV set and a grid-wide second UV
 * set for each node. Slopes are read by the same enumeration index as the nodes, and CreateData
 * hands back the same collection instances.
 */
using UnityEngine;
using Sirenix.OdinInspector;
using System.Collections.Generic;

namespace ZenveVik.Shape {

	public class ShapeGrid : Shape {
		private float nodeSize;
        /// <summary>
        /// Lowest node x, with the lowest z held in y, in node units. Rewritten on every
        /// GetGeometry call.
        /// </summary>
        public Vector2 boundsMin;
        public Vector2 boundsMax;
        /// <summary>
        /// Size of one tile in the second UV set: 1 divided by the larger of the two bounds
        /// extents.
        /// </summary>
        public Vector2 nodeUVSize;
        private ICollection<Vector3> nodes;
        private IList<Vector3> slopes;

        /// <summary>
        /// Initializes a new instance of the <see cref="ZenveVik.Shape.ShapeGrid"/> class - copy constructor.
        /// </summary>
        /// <param name="data">Data to copy.</param>
		public ShapeGrid (IShapeGrid data) 
            : this (data.GetOffset(), data.GetNodeSize(), data.GetNodes(), data.GetSlopes()) {}

		/// <summary>
		/// Initializes a new instance of the <see cref="ZenveVik.Shape.ShapeGrid"/> class.
		/// </summary>
		/// <param name="offset">Offset in local coordinates</param>
		/// <param name="nodeSize">Size of the each grid node</param>
		/// <param name="nodes">Grid nodes</param>
		/// <param name="slopes">Node slopes</param>
		public ShapeGrid (Vector3 offset, float nodeSize, ICollection<Vector3> nodes, IList<Vector3> slopes) {
            Offset = offset;
            this.nodeSize = nodeSize;
            this.nodes = nodes;
            this.slopes = slopes;

            // Smoothness follows the node size as given, so 1.5 gives 2. The constructor writes
            // nodeSize directly, which skips NodeSize's check for non-positive values.
            Smoothness = (int)nodeSize + 1;
        }

        /// <summary>
        /// Gets or sets the size of each grid node.
        /// </summary>
        /// <value>The node size.</value>
        public float NodeSize {
            get {
                return nodeSize;
            }
            set {
                // Non-positive sizes are ignored and the previous size is kept.
                if (value <= 0) {
                    return;
                }

                nodeSize = value;

                NotifyShapeModification();
            }
        }

        public ICollection<Vector3> Nodes {
            get {
                return nodes;
            }
        }

        public IList<Vector3> Slopes {
            get {
                return slopes;
            }
        }

        #region Shape implementing

        protected override ShapeGeometry GetGeometry () {
            // Four vertices and six indices per node. An empty collection gives empty arrays, and
            // both loops do nothing.
            ShapeGeometry geometry = new ShapeGeometry (Nodes.Count * 4, Nodes.Count * 6);

            //Assign geometry verticies
            int i = 0;
            // Starting at the infinities lets the first node set both bounds.
            boundsMin = Vector2.one * float.PositiveInfinity;
            boundsMax = Vector2.one * float.NegativeInfinity;
            foreach(Vector3 node in this.nodes) {
                boundsMin.x = Mathf.Min(boundsMin.x, node.x);
                boundsMin.y = Mathf.Min(boundsMin.y, node.z);
                
                boundsMax.x = Mathf.Max(boundsMax.x, node.x);
                boundsMax.y = Mathf.Max(boundsMax.y, node.z);
            }

            float h = Vector2.Distance(new Vector2(boundsMin.x, 0), new Vector2(boundsMax.x, 0));
            float v = Vector2.Distance(new Vector2(0, boundsMin.y), new Vector2(0, boundsMax.y));
            float max = Mathf.Max(h, v);
            // Half the gap between the extents pads the shorter axis, so the grid sits centered in
            // a square UV space. For example, x spanning 0..4 and z spanning 0..2 give max 4, dif
            // 1 and offsetBase (0, 1).
            float dif = Mathf.Abs(h - v) / 2;
            Vector2 offsetBase = new Vector2(h > v ? 0 : dif, v > h ? 0 : dif);

            nodeUVSize = new Vector2(1 / max, 1 / max);
            // Padding in UV units, rounded to two decimals. The example above gives nodeUVSize
            // 0.25 and offset (0, 0.25).
            Vector2 offset = new Vector2(Mathf.Round(offsetBase.x * nodeUVSize.x * 100) / 100, 
                Mathf.Round(offsetBase.y * nodeUVSize.y * 100) / 100);
            int index = 0;
            foreach (Vector3 node in this.nodes) {
                Vector3 pseudoVertex = new Vector3(node.x, node.y, node.z);

                float angle = 0;

                Vector3 forward = new Vector3 (Mathf.Cos (angle * Mathf.Deg2Rad), 0, Mathf.Sin (angle * Mathf.Deg2Rad));
                Vector3 dirToRight = new Vector3(-forward.z, 0, forward.x);

                // Node coordinates, y included, are in node units. Node (2, 0, 3) with nodeSize 2
                // is centered at Offset + (4, 0, 6).
                Vector3 center = this.Offset + pseudoVertex * nodeSize;
                float halfSize = nodeSize / 2;

                Vector3 slope = slopes[index];

                // With angle 0, forward is +X and dirToRight is +Z. The vertices therefore go
                // min-x/min-z, min-x/max-z, max-x/max-z, max-x/min-z, matching UVs (0,0), (0,1),
                // (1,1), (1,0).
                geometry.vertices[i * 4] = center - (halfSize * forward + halfSize * dirToRight);
                geometry.vertices[i * 4 + 1] = center - (halfSize * forward - halfSize * dirToRight);
                geometry.vertices[i * 4 + 2] = center + (halfSize * forward + halfSize * dirToRight);
                geometry.vertices[i * 4 + 3] = center + (halfSize * forward - halfSize * dirToRight);

                // Slope X setup
                if (slope.x != 0) {
					// slope.x tilts the tile about the x axis by halfSize * tan(angle), raising
					// the min-z edge and lowering the max-z edge. nodeSize 1 at 45 degrees gives
					// +0.5 and -0.5. A nonzero slope.x takes precedence, and slope.z is then
					// ignored.
					geometry.vertices[i * 4].y += halfSize * Mathf.Tan(slope.x * Mathf.Deg2Rad);
					geometry.vertices[i * 4 + 1].y -= halfSize * Mathf.Tan(slope.x * Mathf.Deg2Rad);
					geometry.vertices[i * 4 + 2].y -= halfSize * Mathf.Tan(slope.x * Mathf.Deg2Rad);
					geometry.vertices[i * 4 + 3].y += halfSize * Mathf.Tan(slope.x * Mathf.Deg2Rad);
				} else if (slope.z != 0) {
					// slope.z tilts the tile about the z axis instead, lowering the min-x edge and
					// raising the max-x edge.
					geometry.vertices[i * 4].y -= halfSize * Mathf.Tan(slope.z * Mathf.Deg2Rad);
                    geometry.vertices[i * 4 + 1].y -= halfSize * Mathf.Tan(slope.z * Mathf.Deg2Rad);
					geometry.vertices[i * 4 + 2].y += halfSize * Mathf.Tan(slope.z * Mathf.Deg2Rad);
					geometry.vertices[i * 4 + 3].y += halfSize * Mathf.Tan(slope.z * Mathf.Deg2Rad);
                }


                //Assign geometry colors
                geometry.colors[i * 4] = Color.white;
                geometry.colors[i * 4 + 1] = Color.white;
                geometry.colors[i * 4 + 2] = Color.white;
                geometry.colors[i * 4 + 3] = Color.white;

                //Assign geometry uv coords
                geometry.uvs[i * 4] = new Vector2(0, 0);
                geometry.uvs[i * 4 + 1] = new Vector2(0, 1);
                geometry.uvs[i * 4 + 2] = new Vector2(1, 1);
                geometry.uvs[i * 4 + 3] = new Vector2(1, 0);
 
                //Assign geometry triangles
                geometry.triangles[i * 6] = i * 4 + 2;
                // Two triangles per tile, (2, 0, 1) and (3, 0, 2), with the same winding as
                // ShapeRectangle.
                geometry.triangles[i * 6 + 1] = i * 4;
                geometry.triangles[i * 6 + 2] = i * 4 + 1;

                geometry.triangles[i * 6 + 3] = i * 4 + 3;
                geometry.triangles[i * 6 + 4] = i * 4;
                geometry.triangles[i * 6 + 5] = i * 4 + 2;

                // The second UV set places the tile within the whole grid. The node's position
                // relative to the bounds is scaled by 1/max, moved back half a tile, then padded.
                // In the example, node (4, 0, 2) starts at (0.875, 0.625) and spans one
                // nodeUVSize.
                Vector2 nodeAbsolutePos = new Vector2((node.x - boundsMin.x)/max, (node.z - boundsMin.y)/max);
                nodeAbsolutePos.x -= nodeUVSize.x / 2;
                nodeAbsolutePos.y -= nodeUVSize.y / 2;
                nodeAbsolutePos += offset;
                geometry.uvs2[i * 4] = new Vector2(nodeAbsolutePos.x, nodeAbsolutePos.y);
                geometry.uvs2[i * 4 + 1] = new Vector2(nodeAbsolutePos.x, nodeAbsolutePos.y + nodeUVSize.y);
                geometry.uvs2[i * 4 + 2] = new Vector2(nodeAbsolutePos.x + nodeUVSize.x, nodeAbsolutePos.y + nodeUVSize.y);
                geometry.uvs2[i * 4 + 3] = new Vector2(nodeAbsolutePos.x + nodeUVSize.x, nodeAbsolutePos.y);
               
                index++;
                i++;
            }

            return geometry;
        }

        public override Ray[] GetRays (Transform tr) {
            return new Ray[0];
        }

        #endregion

        #region Static methods

        public static bool InArea (IShapeGrid data, Vector3 center, Vector3 lookAt, Vector3 point) {
            return false;
        }

        public ShapeDataGrid CreateData () {
            // Passes the same nodes and slopes instances, so changes to them show up in both
            // objects.
            return new ShapeDataGrid (Offset, NodeSize, Nodes, Slopes);
        }
        #endregion
    }
}
