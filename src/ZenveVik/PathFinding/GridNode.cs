/*
 * Represents one cell of a game grid, backed by an A* Pathfinding Project grid graph node, and
 * provides neighbours for breadth-first search and bounds and sample points for field-of-view
 * code. After construction, SetGraphNode must run before Initialize or any member that reads
 * Position, Walkable or bounds, because they all go through graphNode. Initialize first collects
 * the graph nodes the cell covers. It then links each configured direction whose line to the
 * neighbour is clear of NotWalkable colliders, and samples the ground normal. GetNode,
 * CanCutCorner and the BFS interface read those links, while SetWalkable and Scan push changes
 * back to the shared AstarPath graph through graphNodes.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Data.Grid;
using UnityEngine;
using Pathfinding;
using ZenveVik.Engine3D;
using ZenveVik.Utils.BFS;
using ZenveVik.FOV;
using Sirenix.OdinInspector;

namespace ZenveVik.PathFinding
{
    [System.Serializable]
    public class GridNode : IBFSNode<GridNode>, IFOVNode
    {
        /// <summary>
        /// Owning grid, which supplies neighbour lookup, the direction set and the graph index;
        /// SetWalkable and Scan return at once while it is null.
        /// </summary>
        private Grid grid;

        /// <summary>
        /// The constructor sets y to 0, and GetRawNode adds direction offsets to these three
        /// coordinates.
        /// </summary>
        [HideLabel, HorizontalGroup("Coord")]
        public int x;
        [HideLabel, HorizontalGroup("Coord")]
        public int y;
        [HideLabel, HorizontalGroup("Coord")]
        public int z;
        
        /// <summary>
        /// Holds the neighbours that passed the NotWalkable raycast in the last RefreshConnections.
        /// The BFS interface returns this set itself.
        /// </summary>
        private HashSet<GridNode> connectedNodes = new HashSet<GridNode>();
        /// <summary>
        /// Holds the same neighbours keyed by direction, so a blocked or off-grid direction has no
        /// entry. GetNode and GetDirection read this map.
        /// </summary>
        private Dictionary<IGridNodeDirection, GridNode> connectedNodesByDirection = new Dictionary<IGridNodeDirection, GridNode>();
        
        /// <summary>
        /// Euler angles of the rotation from world up to the ground normal; both stay zero if the
        /// ground raycast in Initialize misses.
        /// </summary>
        [System.NonSerialized, ShowInInspector]
        public Vector3 slope;

        [System.NonSerialized, ShowInInspector]
        public Vector3 normal;

        /// <summary>
        /// Position and Walkable read this node, so it must be set through SetGraphNode first.
        /// </summary>
        [System.NonSerialized]
        public Pathfinding.GridNode graphNode;

        /// <summary>
        /// Filled by RefreshGraphNodes; SetWalkable and Scan send one update per entry, and entries
        /// are only ever added.
        /// </summary>
        [System.NonSerialized]
        public HashSet<Pathfinding.GridNode> graphNodes = new HashSet<Pathfinding.GridNode>();

        private Bounds bounds;

        /// <summary>
        /// World width of one tile, the game's grid node size; BFS distances are tiles times this.
        /// </summary>
        public const float nodeSize = Mechanicus.Dungeon.Config.GridConfig.NODE_SIZE;

        public GridNode(Grid grid, int x, int z)
        {
            this.grid = grid;
            this.x = x;
            this.y = 0;
            this.z = z;
        }

        public bool Walkable => graphNode.Walkable;
        public Vector3 Position => (Vector3)graphNode.position;

        public void SetGraphNode(Pathfinding.GridNode graphNode)
        {
            this.graphNode = graphNode;

            // The 100-unit height lets Contains accept points far above or below the centre, so it
            // works as a test on x and z alone.
            this.bounds = new Bounds(Position, new Vector3(1, 100, 1));
        }

        /// <summary>
        /// Refreshing recursively also refreshes each raw neighbour once, so links on both sides
        /// match the current colliders.
        /// </summary>
        public void Initialize()
        {
            RefreshGraphNodes();
            RefreshConnections(true);

            // The ray starts 50 units above the node and is 200 long, so it finds ground up to 150
            // units below the node.
            var ray = new Ray(Position + Vector3.up * 50, Vector3.down);
            if (Physics.Raycast(ray, out RaycastHit hit, 200, Engine3DLayer.GetLayerMask(EngineConfig.ENVIRONMENT.Ground)))
            {
                normal = hit.normal;
                slope = Quaternion.FromToRotation(Vector3.up, normal).eulerAngles;
            }
        }

        /// <summary>
        /// Rebuilds both neighbour maps from scratch. A neighbour is linked only when the segment
        /// between the two centres hits nothing on the NotWalkable layer; graph walkability is not
        /// checked here. When recursive, each non-null raw neighbour is refreshed non-recursively
        /// even if it was not linked, so the recursion stops after one level.
        /// </summary>
        public void RefreshConnections(bool recursive = false)
        {
            connectedNodes.Clear();
            connectedNodesByDirection.Clear();
            foreach (var direction in grid.config.GetAvailableDirection())
            {
                var rawNode = GetRawNode(direction);

                if (rawNode == null)
                {
                    continue;
                }

                if(!Physics.Raycast(Position, rawNode.Position - Position, Vector3.Distance(Position, rawNode.Position), Engine3DLayer.GetLayerMask(EngineConfig.ENVIRONMENT.NotWalkable)))
                {
                    connectedNodes.Add(rawNode);
                    // Dictionary.Add throws on a repeated key, so the config's direction list must
                    // hold no duplicates.
                    connectedNodesByDirection.Add(direction, rawNode);
                }
                if(recursive)
                {
                    rawNode.RefreshConnections();
                }
            }
        }

        /// <summary>
        /// Gathers the graph nodes in a square of half-width distance around graphNode, skipping
        /// coordinates outside the graph. With distance 0 the square is one cell: for a node at
        /// (3,5), left and right are both 3 and bottom and top both 5, so only that node is added.
        /// </summary>
        private void RefreshGraphNodes()
        {
            int distance = 0;
            int left = graphNode.XCoordinateInGrid - distance;
            int right = graphNode.XCoordinateInGrid + distance;
            int bottom = graphNode.ZCoordinateInGrid - distance;
            int top = graphNode.ZCoordinateInGrid + distance;

            for (int x = left; x <= right; ++x)
            {
                if (x < 0 || x >= grid.Graph.Width)
                {
                    continue;
                }

                for (int z = bottom; z <= top; ++z)
                {
                    if (z < 0 || z >= grid.Graph.Depth)
                    {
                        continue;
                    }

                    // Grid graph nodes are stored row by row, so with width 10 the cell x 3, z 5
                    // is at index 53.
                    var gNode = grid.Graph.nodes[z * grid.Graph.width + x];
                    graphNodes.Add(gNode);
                }
            }
        }

        /// <summary>
        /// Get node regardless if it's walkable
        /// </summary>
        /// <param name="direction"></param>
        /// <returns></returns>
        public GridNode GetRawNode(IGridNodeDirection direction)
        {
            // Offsets are cast to int, which truncates toward zero. An offset of (1,0,-1) from
            // (4,0,4) asks the grid for (5,0,3). The result may be null, and RefreshConnections
            // skips it.
            var nextX = x + (int)direction.GetOffset().x;
            var nextY = y + (int)direction.GetOffset().y;
            var nextZ = z + (int)direction.GetOffset().z;

            GridNode neightbor = null;
            for (int i = 0; i < 1; ++i)
            {
                neightbor = grid.GetNode(nextX, nextY, nextZ);
            }

            return neightbor;
        }

        /// <summary>
        /// Returns only linked neighbours; null when the direction was blocked, off the grid or
        /// absent from the config.
        /// </summary>
        public GridNode GetNode(IGridNodeDirection direction)
        {
            GridNode node = null;
            connectedNodesByDirection.TryGetValue(direction, out node);
            return node;
        }

        /// <summary>
        /// Queues one walkability update per covered graph node, masked to this grid's graph (index
        /// 2 gives mask 4). Nothing is flushed here. The follow-up Scan runs only when making the
        /// cell walkable with scan set.
        /// </summary>
        public void SetWalkable(bool value, bool scan = true)
        {
            if (grid == null)
            {
                return;
            }

            foreach (var graphNode in graphNodes)
            {
                // A zero-size box at the node's position limits the update to that single spot.
                var update = new GraphUpdateWalkable(new Bounds((Vector3)graphNode.position, Vector3.zero), value);
                update.nnConstraint.graphMask = ( 1 << (int)grid.Graph.graphIndex);
                AstarPath.active.UpdateGraphs(update);
            }

            if (!value)
            {
                return;
            }

            if (scan)
            {
                Scan();
            }
        }

        /// <summary>
        /// Queues a GraphUpdateScan at each covered graph node, so the graph recomputes those nodes
        /// from the scene, masked to this grid's graph.
        /// </summary>
        public void Scan()
        {
            if (grid == null)
            {
                return;
            }

            foreach (var graphNode in graphNodes)
            {
                GraphUpdateObject update = new GraphUpdateScan(new Bounds((Vector3)graphNode.position, Vector3.zero));
                update.nnConstraint.graphMask = (1 << (int)grid.Graph.graphIndex);

                AstarPath.active.UpdateGraphs(update);
            }
        }

        public Bounds GetBounds()
        {
            return bounds;
        }

        /// <summary>
        /// Yields the centre and four corners relative to Position, each inset 0.2 from the half
        /// size; with the 1-unit bounds width each corner sits at ±0.3 in x and z.
        /// </summary>
        public IEnumerable<Vector3> GetRelativeVertices()
        {
            var vertices = new Vector3[5];

            float halfSizeX = this.bounds.size.x / 2f - 0.2f;
            float halfSizeZ = this.bounds.size.z / 2f - 0.2f;

            vertices[0] = Vector3.zero;
            vertices[1] = new Vector3(halfSizeX, 0, halfSizeZ);
            vertices[2] = new Vector3(halfSizeX, 0, -halfSizeZ);
            vertices[3] = new Vector3(-halfSizeX, 0, halfSizeZ);
            vertices[4] = new Vector3(-halfSizeX, 0, -halfSizeZ);

            foreach (var vertex in vertices)
            {
                var v = vertex;
                yield return v;
            }
        }

        public Grid GetGrid()
        {
            return grid;
        }

        /// <summary>
        /// Returns false when target is not a linked neighbour. For a top-left target it requires
        /// the target's bottom and right neighbours to exist and be walkable, and each other
        /// diagonal checks its matching pair. Any other direction passes every check and returns
        /// true.
        /// </summary>
        public bool CanCutCorner(GridNode target)
        {
            var direction = this.GetDirection(target);

            if (direction == null)
            {
                return false;
            }

            var bottom = target.GetNode(GridConfigSquare.bottom);
            var left   = target.GetNode(GridConfigSquare.left);
            var top    = target.GetNode(GridConfigSquare.top);
            var right  = target.GetNode(GridConfigSquare.right);

            if (direction is GridDirectionTopLeft)
            {
                if (bottom == null || !bottom.Walkable)
                {
                    return false;
                }

                if (right == null || !right.Walkable)
                {
                    return false;
                }
            }

            if (direction is GridDirectionTopRight)
            {
                if (bottom == null || !bottom.Walkable)
                {
                    return false;
                }

                if (left == null || !left.Walkable)
                {
                    return false;
                }
            }

            if (direction is GridDirectionBottomLeft)
            {
                if (top == null || !top.Walkable)
                {
                    return false;
                }

                if (right == null || !right.Walkable)
                {
                    return false;
                }
            }

            if (direction is GridDirectionBottomRight)
            {
                if (top == null || !top.Walkable)
                {
                    return false;
                }

                if (left == null || !left.Walkable)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Linear search by reference over linked neighbours; returns null when node is not linked.
        /// </summary>
        private IGridNodeDirection GetDirection(GridNode node)
        {
            foreach (var item in connectedNodesByDirection)
            {
                if (node == item.Value)
                {
                    return item.Key;
                }
            }

            return null;
        }

        /// <summary>
        /// Yields the centre, then points 0.2 units away on both axes in the order +x+z, -x+z,
        /// -x-z, +x-z.
        /// </summary>
        public IEnumerable<Vector3> GetInnerPoints()
        {
            yield return this.Position;

            const float offset = 0.2f;
            var pos = this.Position;
            pos.x += offset;
            pos.z += offset;
            yield return pos;

            pos = this.Position;
            pos.x -= offset;
            pos.z += offset;
            yield return pos;

            pos = this.Position;
            pos.x -= offset;
            pos.z -= offset;
            yield return pos;

            pos = this.Position;
            pos.x += offset;
            pos.z -= offset;
            yield return pos;
        }

        public override string ToString()
        {
            return GetType() + " x:" + this.x + " y:" + this.y + " z:" + this.z + " position:" + this.Position + " slope : " + this.slope + " grid:" + this.grid.Graph.name + " walkable:" + Walkable;
        }

        /// <summary>
        /// Hands out the live set, so changes made by a caller alter this node's links.
        /// </summary>
        HashSet<GridNode> IBFSNode<GridNode>.GetBFSConnectedNodes()
        {
            return connectedNodes;
        }

        Vector3 IBFSNode<GridNode>.GetPosition()
        {
            return Position;
        }
    }
}
