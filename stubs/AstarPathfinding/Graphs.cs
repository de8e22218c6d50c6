// Stand-in for the A* Pathfinding Project's graphs (not the library): AstarData holds the graphs by index;
// a GridGraph lays out width x depth nodes of nodeSize around its center and applies graph updates to the
// nodes in their bounds; a RecastGraph only keeps its settings. A scan, and an update that asks for physics, puts
// each cell's node on its ground and makes it walkable or not by the graph's collision settings, with the Unity
// stand-in's physics queries.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Pathfinding
{
    public abstract class NavGraph
    {
        public string name;
        public Pathfinding.Util.Guid guid;
        public uint graphIndex;
        public AstarPath active;

        public abstract void GetNodes(Action<GraphNode> action);

        /// <summary>The node nearest the position that the constraint allows, or none.</summary>
        public virtual NNInfoInternal GetNearest(Vector3 position, NNConstraint constraint = null)
        {
            GraphNode best = null;
            float bestDistance = float.PositiveInfinity;
            GetNodes(node =>
            {
                if (constraint != null && !constraint.Suitable(node)) return;
                float distance = ((Vector3)node.position - position).sqrMagnitude;
                if (distance < bestDistance) { bestDistance = distance; best = node; }
            });
            return new NNInfoInternal(best);
        }

        internal virtual IEnumerable<Progress> ScanInternal() { yield break; }
        internal virtual void UpdateArea(GraphUpdateObject update) { }
        internal virtual void OnDestroy() { }
    }

    /// <summary>
    /// The checks a scan makes on each cell: what stands on it (the vertical line through its centre, from
    /// collisionOffset to collisionOffset + height above its node, against mask; every type is checked as a Ray, the
    /// type the game's graphs set) and, with heightCheck, its ground (a ray down from fromHeight against heightMask).
    /// </summary>
    public class GraphCollision
    {
        /// <summary>A Pathfinding.ColliderType (an enum the game's scripts declare).</summary>
        public Enum type;
        public float diameter = 1f;
        public float height = 2f;
        public float collisionOffset;
        public LayerMask mask;
        public bool heightCheck = true;
        public LayerMask heightMask = -1;
        public float fromHeight = 100f;
        public bool unwalkableWhenNoGround = true;

        /// <summary>
        /// Where the node of a cell whose centre is at the position stands: on the ground the height check hits, else at
        /// the position; no ground makes the cell unwalkable when unwalkableWhenNoGround is set.
        /// </summary>
        public Vector3 CheckHeight(Vector3 position, out bool walkable)
        {
            walkable = true;
            if (!heightCheck) return position;
            // A little past fromHeight, so that ground level with the position is found.
            if (Physics.Raycast(position + Vector3.up * fromHeight, Vector3.down, out RaycastHit hit, fromHeight + 0.01f, heightMask)) return hit.point;
            walkable = !unwalkableWhenNoGround;
            return position;
        }

        /// <summary>Whether no collider on the mask stands on the node at the position.</summary>
        public bool Check(Vector3 position)
        {
            if (mask == 0) return true;
            var bottom = position + Vector3.up * collisionOffset;
            var top = bottom + Vector3.up * height;
            // Both ways, as a line starting inside a collider does not hit it.
            return !Physics.Linecast(top, bottom, out _, mask) && !Physics.Linecast(bottom, top, out _, mask);
        }
    }

    public class GridGraph : NavGraph
    {
        public int width;
        public int depth;
        public float nodeSize = 1f;
        public Vector3 center;
        public Vector2 size;
        public float aspectRatio = 1f;
        public float isometricAngle;
        /// <summary>A Pathfinding.NumNeighbours (an enum the game's scripts declare): Four, Eight or Six.</summary>
        public Enum neighbours;
        public bool cutCorners = true;
        public float maxClimb = 0.4f;
        public float maxSlope = 90f;
        public int erodeIterations;
        public GraphCollision collision = new GraphCollision();
        /// <summary>The nodes row by row: the node at (x, z) is nodes[z * width + x].</summary>
        public GridNode[] nodes;

        public int Width { get { return width; } set { width = value; } }
        public int Depth { get { return depth; } set { depth = value; } }

        /// <summary>4 for NumNeighbours.Four, otherwise 8.</summary>
        internal int NeighbourCount { get { return neighbours != null && Convert.ToInt32(neighbours) == 0 ? 4 : 8; } }

        public void SetDimensions(int width, int depth, float nodeSize)
        {
            this.width = width;
            this.depth = depth;
            this.nodeSize = nodeSize;
            size = new Vector2(width * nodeSize, depth * nodeSize);
        }

        internal GridNode GetNode(int x, int z)
        {
            if (nodes == null || x < 0 || z < 0 || x >= width || z >= depth) return null;
            return nodes[z * width + x];
        }

        /// <summary>The world position of the centre of cell (x, z).</summary>
        internal Vector3 CellCenter(int x, int z)
        {
            return center + new Vector3((x + 0.5f - width * 0.5f) * nodeSize, 0f, (z + 0.5f - depth * 0.5f) * nodeSize);
        }

        public override void GetNodes(Action<GraphNode> action)
        {
            if (nodes == null) return;
            foreach (var node in nodes) action(node);
        }

        /// <summary>The cell under the position when the constraint allows it, else the nearest allowed node.</summary>
        public override NNInfoInternal GetNearest(Vector3 position, NNConstraint constraint = null)
        {
            if (nodes == null || nodes.Length == 0) return new NNInfoInternal(null);
            int x = Mathf.Clamp(Mathf.FloorToInt((position.x - center.x) / nodeSize + width * 0.5f), 0, width - 1);
            int z = Mathf.Clamp(Mathf.FloorToInt((position.z - center.z) / nodeSize + depth * 0.5f), 0, depth - 1);
            var node = nodes[z * width + x];
            if (constraint == null || constraint.Suitable(node)) return new NNInfoInternal(node);
            return base.GetNearest(position, constraint);
        }

        internal override IEnumerable<Progress> ScanInternal()
        {
            nodes = new GridNode[width * depth];
            for (int z = 0; z < depth; z++)
            {
                for (int x = 0; x < width; x++)
                {
                    var node = new GridNode { graph = this, nodeInGridIndex = z * width + x };
                    nodes[z * width + x] = node;
                    CheckCell(node);
                }
            }
            yield return new Progress(1f, "Scanned " + name);
        }

        /// <summary>Puts the node on its cell's ground and makes it walkable or not by the collision settings.</summary>
        void CheckCell(GridNode node)
        {
            var position = collision.CheckHeight(CellCenter(node.XCoordinateInGrid, node.ZCoordinateInGrid), out bool walkable);
            node.position = (Int3)position;
            node.Walkable = walkable && collision.Check(position);
        }

        /// <summary>Applies the update to each node whose centre lies in its bounds (on the XZ plane).</summary>
        internal override void UpdateArea(GraphUpdateObject update)
        {
            if (nodes == null) return;
            var min = update.bounds.min;
            var max = update.bounds.max;
            const float margin = 0.001f;
            foreach (var node in nodes)
            {
                var p = (Vector3)node.position;
                if (p.x < min.x - margin || p.x > max.x + margin || p.z < min.z - margin || p.z > max.z + margin) continue;
                if (update.updatePhysics)
                {
                    CheckCell(node);
                    if (update.resetPenaltyOnPhysics) node.Penalty = 0;
                }
                update.Apply(node);
            }
        }

        internal override void OnDestroy()
        {
            nodes = null;
        }
    }

    /// <summary>A navmesh graph; only its settings are kept, it has no nodes.</summary>
    public class RecastGraph : NavGraph
    {
        public float characterRadius = 0.5f;

        public override void GetNodes(Action<GraphNode> action) { }
    }

    /// <summary>A change to the nodes in some bounds: their walkability, or a fresh physics check.</summary>
    public class GraphUpdateObject
    {
        public Bounds bounds;
        public NNConstraint nnConstraint = NNConstraint.None;
        public bool updatePhysics = true;
        public bool resetPenaltyOnPhysics = true;
        public bool updateErosion = true;
        public bool addMarginPhysics;
        public bool modifyWalkability;
        public bool setWalkability;

        public GraphUpdateObject() { }

        public GraphUpdateObject(Bounds b)
        {
            bounds = b;
        }

        public virtual void Apply(GraphNode node)
        {
            if (!nnConstraint.Suitable(node)) return;
            if (modifyWalkability) node.Walkable = setWalkability;
        }
    }

    /// <summary>The graphs of an AstarPath, by index; a removed graph leaves its slot empty for the next one added.</summary>
    public class AstarData
    {
        public AstarPath active;
        public NavGraph[] graphs = new NavGraph[0];

        public NavGraph AddGraph(Type type)
        {
            var graph = (NavGraph)Activator.CreateInstance(type);
            graph.active = active;
            int index = Array.IndexOf(graphs, null);
            if (index < 0)
            {
                index = graphs.Length;
                Array.Resize(ref graphs, graphs.Length + 1);
            }
            graphs[index] = graph;
            graph.graphIndex = (uint)index;
            return graph;
        }

        public bool RemoveGraph(NavGraph graph)
        {
            int index = Array.IndexOf(graphs, graph);
            if (graph == null || index < 0) return false;
            graph.OnDestroy();
            graphs[index] = null;
            return true;
        }

        /// <summary>The graph the node belongs to.</summary>
        public static NavGraph GetGraph(GraphNode node)
        {
            return node != null ? node.graph : null;
        }
    }
}
