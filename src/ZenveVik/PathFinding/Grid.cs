/*
 * Builds a coarser lattice of GridNode objects over an A* GridGraph. With r =
 * config.GetIndexResolution(), one GridNode stands for every r-th column and row of the graph, and
 * each graph node on those coordinates is attached to its GridNode. After each GridNode's
 * Initialize call, all its graphNodes are indexed for reverse lookup. Lookups go by graph node
 * through the dictionary, by lattice coordinates through the array, or by world position through a
 * linear nearest search. The array's y extent is 1, so 0 is the only valid y.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Pathfinding;

namespace ZenveVik.PathFinding
{
    public class Grid
    {
        public IGridConfig config;
        private GridNode[,,] allGridNodes;
        /// <summary>
        /// Filled in the constructor from each GridNode's graphNodes; Add throws if one graph node
        /// is listed under two GridNodes.
        /// </summary>
        private Dictionary<Pathfinding.GridNode, GridNode> gridNodeByGraphNode = new Dictionary<Pathfinding.GridNode, GridNode>();
        int sizeX;
        int sizeZ;
        int getNodesX;
        int getNodesY;
        int getNodesZ;

        public Pathfinding.GridGraph Graph { get; private set; }
        public Bounds GraphBounds { get; private set; }

        public Grid(int sizeX, int sizeZ, GridGraph graph, IGridConfig config)
        {
            this.sizeX = sizeX;
            this.sizeZ = sizeZ;

            this.Graph = graph;
            // The bounds height is fixed at 100 units; the graph's 2D size x and y become the
            // bounds' x and z.
            this.GraphBounds = new Bounds(graph.center, new Vector3(graph.size.x, 100, graph.size.y));
            this.config = config;

            // sizeX and sizeZ must equal the kept column and row counts. For example, width 10
            // with r = 2 keeps columns 0, 2, 4, 6 and 8, so sizeX must be 5 and a graph node at X
            // 6 lands in column 3. A smaller size overflows the array in the loop below; a larger
            // one leaves null slots that the Initialize loop dereferences.
            allGridNodes = new GridNode[sizeX, 1, sizeZ];

            var x = 0;
            for (var i = 0; i < Graph.width; i += 1) {
                if (i%1 != 0) { continue; }
                if (i%config.GetIndexResolution() != 0) { continue; }
                
                var z = 0;
                for (var j = 0; j < Graph.depth; j += 1) {
                    if (j%1 != 0) { continue; }
                    if (j%config.GetIndexResolution() != 0) { continue; }

                    var gridNode = new GridNode(this, x, z);
                    allGridNodes[x, 0, z] = gridNode;
                    
                    z++;
                }
                
                x++;
            }

            foreach (GraphNode graphNode in Graph.nodes)
            {
                var gridGraphNode = (Pathfinding.GridNode)graphNode;
                
                if (gridGraphNode.XCoordinateInGrid%1 != 0 || gridGraphNode.ZCoordinateInGrid%1 != 0) { continue; }
                if (gridGraphNode.XCoordinateInGrid%config.GetIndexResolution() != 0 || gridGraphNode.ZCoordinateInGrid%config.GetIndexResolution() != 0) { continue; }

                int i = gridGraphNode.XCoordinateInGrid / config.GetIndexResolution();
                int k = gridGraphNode.ZCoordinateInGrid / config.GetIndexResolution();

                // Only graph nodes on every r-th column and row are kept, as in the loop above,
                // and their coordinates divided by r give the GridNode built for them.
                allGridNodes[i, 0, k].SetGraphNode(gridGraphNode);
            }

            for(int i = 0; i < allGridNodes.GetLength(0); ++i) {
                for(int j = 0; j < allGridNodes.GetLength(1); ++j) {
                    for(int k = 0; k < allGridNodes.GetLength(2); ++k) {
                        // Runs only after every graph node has been attached, and graphNodes is
                        // read after it.
                        allGridNodes[i, j, k].Initialize();

                        foreach(Pathfinding.GridNode graphNode in allGridNodes[i, j, k].graphNodes) {
                            gridNodeByGraphNode.Add(graphNode, allGridNodes[i, j, k]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns null for a graph node that is not indexed, since TryGetValue leaves the default.
        /// </summary>
        public GridNode GetNode(Pathfinding.GridNode graphNode)
        {
            GridNode gridNode = null;
            this.gridNodeByGraphNode.TryGetValue(graphNode, out gridNode);
            return gridNode;
        }

        /// <summary>
        /// Scans every node rather than computing coordinates.
        /// </summary>
        public GridNode GetNode(Vector3 position)
        {
            return this.GetNearest(position);
        }

        public GridNode GetNode(int x, int z)
        {
            return GetNode(x, 0, z);
        }

        /// <summary>
        /// Out-of-range coordinates, including any y other than 0, return null instead of throwing.
        /// </summary>
        public GridNode GetNode(int x, int y, int z)
        {
            if (x < 0 || y < 0 || z < 0) {
                return null;
            }

            if (x >= sizeX || y >= 1 || z >= sizeZ) {
                return null;
            }

            return allGridNodes[x, y, z];
        }

        /// <summary>
        /// Compares distance in the XZ plane only. Strict less-than keeps the first of equally near
        /// nodes in GetNodes order, and starting from float.MaxValue lets any finite distance
        /// replace the null start.
        /// </summary>
        GridNode GetNearest(Vector3 position)
        {
            var minDist = float.MaxValue;
            GridNode nearestGridNode = null;
            position.y = 0;

            foreach (var gridNode in this.GetNodes())
            {
                Vector3 gridNodePos = gridNode.Position;
                gridNodePos.y = 0;
                
                var dist = Vector3.Distance(position, gridNodePos);
                if (dist < minDist) {
                    minDist = dist;
                    nearestGridNode = gridNode;
                }
            }

            return nearestGridNode;
        }

        public bool HasGridNode(Pathfinding.GridNode gridNode) {
            return this.gridNodeByGraphNode.ContainsKey(gridNode);
        }

        /// <summary>
        /// Yields in x-major order: for each x, every z from 0 upward.
        /// </summary>
        public IEnumerable<GridNode> GetNodes()
        {
            for(getNodesX = 0; getNodesX < allGridNodes.GetLength(0); ++getNodesX) {
                for(getNodesY = 0; getNodesY < allGridNodes.GetLength(1); ++getNodesY) {
                    for(getNodesZ = 0; getNodesZ < allGridNodes.GetLength(2); ++getNodesZ) {
                        yield return allGridNodes[getNodesX, getNodesY, getNodesZ];
                    }
                }
            }
        }
    }
}
