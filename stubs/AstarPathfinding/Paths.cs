// Stand-in for the A* Pathfinding Project's paths (not the library): an ABPath is found with A* search
// (cost: the distance moved in millimetres plus the traversal cost of each node entered, Euclidean
// heuristic), a FloodPath is a Dijkstra flood from one node over all it reaches, and a FloodPathTracer walks
// a flood back from a point to the flood's origin. A path is calculated when AstarPath.StartPath is called.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Pathfinding
{
    /// <summary>The default rules: a walkable node whose tag the path allows; its penalty is its cost.</summary>
    public static class DefaultITraversalProvider
    {
        public static bool CanTraverse(Path path, GraphNode node)
        {
            return node.Walkable && ((path.enabledTags >> (int)node.Tag) & 1) != 0;
        }

        public static uint GetTraversalCost(Path path, GraphNode node)
        {
            return node.Penalty;
        }
    }

    public abstract class Path
    {
        /// <summary>The nodes of the path, in order.</summary>
        public List<GraphNode> path = new List<GraphNode>();
        /// <summary>The points of the path, in order.</summary>
        public List<Vector3> vectorPath = new List<Vector3>();
        public NNConstraint nnConstraint = NNConstraint.Default;
        /// <summary>
        /// A Pathfinding.ITraversalProvider (an interface the game's scripts declare) deciding which nodes the
        /// path may enter and what they cost; null for DefaultITraversalProvider.
        /// </summary>
        public object traversalProvider;
        public int enabledTags = -1;
        /// <summary>An OnPathDelegate (declared by the game's scripts) called with the path once it is calculated.</summary>
        public Delegate callback;

        public bool error { get; protected set; }
        public string errorLog { get; protected set; } = string.Empty;
        private bool done;

        public bool IsDone() { return done; }

        internal void Calculate()
        {
            error = false;
            errorLog = string.Empty;
            path = new List<GraphNode>();
            vectorPath = new List<Vector3>();
            CalculatePath();
            done = true;
            if (callback != null) callback.DynamicInvoke(this);
        }

        protected abstract void CalculatePath();

        protected void FailWithError(string message)
        {
            error = true;
            errorLog += message;
        }

        public bool CanTraverse(GraphNode node)
        {
            if (traversalProvider == null) return DefaultITraversalProvider.CanTraverse(this, node);
            return (bool)VendorStandIns.GameAssemblyTypes.CallInterface(traversalProvider, "Pathfinding.ITraversalProvider", "CanTraverse", this, node);
        }

        public uint GetTraversalCost(GraphNode node)
        {
            if (traversalProvider == null) return DefaultITraversalProvider.GetTraversalCost(this, node);
            return (uint)VendorStandIns.GameAssemblyTypes.CallInterface(traversalProvider, "Pathfinding.ITraversalProvider", "GetTraversalCost", this, node);
        }

        /// <summary>The node nearest the point in the graphs nnConstraint allows.</summary>
        protected NNInfo GetNearest(Vector3 point)
        {
            GraphNode best = null;
            Vector3 bestPosition = point;
            float bestDistance = float.PositiveInfinity;
            var astar = AstarPath.active;
            if (astar == null || astar.data == null) return new NNInfo(new NNInfoInternal(null));
            var graphs = astar.data.graphs;
            for (int i = 0; i < graphs.Length; i++)
            {
                if (graphs[i] == null || !nnConstraint.SuitableGraph(i, graphs[i])) continue;
                var info = graphs[i].GetNearest(point, nnConstraint);
                if (info.node == null) continue;
                float distance = (info.clampedPosition - point).sqrMagnitude;
                if (distance < bestDistance) { bestDistance = distance; best = info.node; bestPosition = info.clampedPosition; }
            }
            var result = new NNInfoInternal(best);
            if (best != null) result.clampedPosition = bestPosition;
            return new NNInfo(result);
        }

        /// <summary>Makes path and vectorPath the chain of nodes that parents leads back from last.</summary>
        protected void Trace(GraphNode last, Dictionary<GraphNode, GraphNode> parents, bool fromLast)
        {
            for (var node = last; node != null; node = parents[node])
            {
                path.Add(node);
            }
            if (!fromLast) path.Reverse();
            foreach (var node in path) vectorPath.Add((Vector3)node.position);
        }

        /// <summary>
        /// A* (Dijkstra when target is null) from start over the nodes this path may enter; fills parents and
        /// costs and answers whether target was reached.
        /// </summary>
        protected bool Search(GraphNode start, GraphNode target, Dictionary<GraphNode, GraphNode> parents, Dictionary<GraphNode, long> costs)
        {
            var open = new PriorityQueue<GraphNode, long>();
            var closed = new HashSet<GraphNode>();
            parents[start] = null;
            costs[start] = 0;
            open.Enqueue(start, Heuristic(start, target));
            while (open.Count > 0)
            {
                var node = open.Dequeue();
                if (!closed.Add(node)) continue;
                if (node == target) return true;
                long cost = costs[node];
                node.GetConnections(next =>
                {
                    if (closed.Contains(next) || !CanTraverse(next)) return;
                    long nextCost = cost + (next.position - node.position).costMagnitude + GetTraversalCost(next);
                    long known;
                    if (costs.TryGetValue(next, out known) && known <= nextCost) return;
                    costs[next] = nextCost;
                    parents[next] = node;
                    open.Enqueue(next, nextCost + Heuristic(next, target));
                });
            }
            return target == null;
        }

        private static long Heuristic(GraphNode node, GraphNode target)
        {
            return target == null ? 0 : (target.position - node.position).costMagnitude;
        }
    }

    /// <summary>A path from a start point to an end point, each taken to its nearest allowed node.</summary>
    public class ABPath : Path
    {
        public Vector3 originalStartPoint;
        public Vector3 originalEndPoint;
        public Vector3 startPoint;
        public Vector3 endPoint;
        public GraphNode startNode;
        public GraphNode endNode;

        public static ABPath Construct(Vector3 start, Vector3 end, Delegate callback = null)
        {
            var p = new ABPath();
            p.Setup(start, end, callback);
            return p;
        }

        protected void Setup(Vector3 start, Vector3 end, Delegate callback)
        {
            originalStartPoint = startPoint = start;
            originalEndPoint = endPoint = end;
            this.callback = callback;
        }

        protected override void CalculatePath()
        {
            var startInfo = GetNearest(originalStartPoint);
            var endInfo = GetNearest(originalEndPoint);
            startNode = startInfo.node;
            endNode = endInfo.node;
            if (startNode == null || endNode == null)
            {
                FailWithError("Couldn't find a node close to the start or end point");
                return;
            }
            startPoint = startInfo.position;
            endPoint = endInfo.position;
            if (!CanTraverse(endNode))
            {
                FailWithError("The node closest to the end point could not be traversed");
                return;
            }
            var parents = new Dictionary<GraphNode, GraphNode>();
            if (!Search(startNode, endNode, parents, new Dictionary<GraphNode, long>()))
            {
                FailWithError("Searched all reachable nodes, but could not find the target");
                return;
            }
            Trace(endNode, parents, false);
        }
    }

    /// <summary>Every node reachable from an origin, each with the node it is best reached from.</summary>
    public class FloodPath : Path
    {
        public Vector3 originalStartPoint;
        public Vector3 startPoint;
        public GraphNode startNode;

        internal readonly Dictionary<GraphNode, GraphNode> parents = new Dictionary<GraphNode, GraphNode>();
        private bool fromPoint;

        public static FloodPath Construct(Vector3 start, Delegate callback = null)
        {
            return new FloodPath { originalStartPoint = start, startPoint = start, fromPoint = true, callback = callback };
        }

        public static FloodPath Construct(GraphNode start, Delegate callback = null)
        {
            if (start == null) throw new ArgumentNullException("start");
            var p = new FloodPath { startNode = start, callback = callback };
            p.originalStartPoint = p.startPoint = (Vector3)start.position;
            return p;
        }

        public bool HasPathTo(GraphNode node)
        {
            return node != null && parents.ContainsKey(node);
        }

        protected override void CalculatePath()
        {
            parents.Clear();
            if (fromPoint)
            {
                var info = GetNearest(originalStartPoint);
                startNode = info.node;
                startPoint = info.position;
            }
            if (startNode == null)
            {
                FailWithError("Couldn't find a node close to the start point");
                return;
            }
            Search(startNode, null, parents, new Dictionary<GraphNode, long>());
            path.Add(startNode);
            vectorPath.Add((Vector3)startNode.position);
        }
    }

    /// <summary>The path from a point back to the origin of a calculated FloodPath, along the flood.</summary>
    public class FloodPathTracer : ABPath
    {
        protected FloodPath flood;

        public static FloodPathTracer Construct(Vector3 start, FloodPath flood, Delegate callback = null)
        {
            var p = new FloodPathTracer { flood = flood };
            p.Setup(start, flood.originalStartPoint, callback);
            return p;
        }

        protected override void CalculatePath()
        {
            if (flood == null || !flood.IsDone() || flood.error)
            {
                FailWithError("The flood path is not calculated");
                return;
            }
            var info = GetNearest(originalStartPoint);
            startNode = info.node;
            endNode = flood.startNode;
            if (startNode == null || !flood.HasPathTo(startNode))
            {
                FailWithError("The flood does not reach the start point");
                return;
            }
            startPoint = info.position;
            endPoint = (Vector3)endNode.position;
            Trace(startNode, flood.parents, true);
        }
    }
}
