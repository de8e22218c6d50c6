/*
 * Static helpers over the active AstarPath instance. They find its GameObject and a cached
 * TileHandlerHelper, pick a graph by agent radius and turn that choice into an index or a layer
 * mask, and test whether a straight, unobstructed line joins two nearest-node results.
 * GetGraphIndex and GetGraphMask build on GetGraph. RaycastLine relies on the private Linecast
 * wrapper, which turns the library's point-not-inside-node exception into a hit.
 */
using System.Collections.Generic;
using UnityEngine;
using Pathfinding;

namespace ZenveVik.PathFinding
{
    public static class PathFinding
    {
        public static GameObject GetContainer()
        {
            return AstarPath.active.gameObject;
        }

        /// <summary>
        /// Filled on the first lookup that finds a component. A null result is searched again on
        /// each call, and nothing here ever resets the cache.
        /// </summary>
        private static TileHandlerHelper tileHandlerHelper = null;
        public static TileHandlerHelper GetTileHandlerHelper()
        {
            if (tileHandlerHelper == null)
            {
                tileHandlerHelper = GetContainer().GetComponentInChildren<TileHandlerHelper>();
            }

            return tileHandlerHelper;
        }

        /// <summary>
        /// Among graphs of type T, picks the smallest size that is still at least radius: node size
        /// for grid graphs, character radius for recast graphs. For grid sizes 0.5, 1 and 2 with
        /// radius 0.8, 0.5 is skipped and 1 beats 2; on a tie the earlier graph wins. Any other T
        /// skips the search. If nothing qualifies, graph 0 cast to T is used, which is null when
        /// graph 0 is of another type.
        /// </summary>
        public static T GetGraph<T>(float radius) where T : NavGraph
        {
            T graphSearch = default(T);
            if (typeof(T) == typeof(GridGraph))
            {
                float min = float.MaxValue;
                for (int i = 0; i < AstarPath.active.data.graphs.GetLength(0); ++i)
                {
                    if (AstarPath.active.data.graphs[i] is GridGraph == false)
                    {
                        continue;
                    }

                    GridGraph graph = (GridGraph)AstarPath.active.data.graphs[i];

                    if (graph.nodeSize < radius)
                    {
                        continue;
                    }

                    if (min <= graph.nodeSize)
                    {
                        continue;
                    }

                    graphSearch = graph as T;
                    min = graph.nodeSize;
                }
            }
            else if (typeof(T) == typeof(RecastGraph))
            {
                float min = float.MaxValue;
                for (int i = 0; i < AstarPath.active.data.graphs.GetLength(0); ++i)
                {
                    if (AstarPath.active.data.graphs[i] is RecastGraph == false)
                    {
                        continue;
                    }

                    RecastGraph graph = (RecastGraph)AstarPath.active.data.graphs[i];

                    if (graph.characterRadius < radius)
                    {
                        continue;
                    }

                    if (min <= graph.characterRadius)
                    {
                        continue;
                    }

                    graphSearch = graph as T;
                    min = graph.characterRadius;
                }
            }

            if (graphSearch == null)
            {
                graphSearch = AstarPath.active.data.graphs[0] as T;
            }

            return graphSearch;
        }

        public static int GetGraphIndex<T>(float radius) where T : NavGraph
        {
            T graph = PathFinding.GetGraph<T>(radius);
            // A null graph maps to index 0.
            return graph != null ? (int)graph.graphIndex : 0;
        }

        public static int GetGraphMask<T>(float radius) where T : NavGraph
        {
            // One bit per graph index, so index 3 gives mask 8.
            return (1 << PathFinding.GetGraphIndex<T>(radius));
        }

        /// <summary>
        /// Returns the nodes crossed by a straight line, or null when either node is missing, the
        /// nodes lie on different graphs or the graph cannot be raycast. The line is cast from
        /// start, then back from end. Any hit in either direction, near the far point or not, ends
        /// in null. The start trace is preferred, with the end trace as fallback, and null if both
        /// are empty.
        /// </summary>
        public static List<GraphNode> RaycastLine(NNInfo start, NNInfo end)
        {
            if (start.node == null || end.node == null)
            {
                return null;
            }

            NavGraph graphStart = AstarData.GetGraph(start.node);
            NavGraph graphEnd = AstarData.GetGraph(end.node);

            if (graphStart != graphEnd)
            {
                return null;
            }

            if (graphStart == null || graphEnd == null)
            {
                return null;
            }

            var raycastableGraph = graphStart as IRaycastableGraph;

            if (raycastableGraph == null)
            {
                return null;
            }

            var cachedTraceStart = new List<GraphNode>();

            GraphHitInfo hitInfoStart;

            var hitStart = Linecast(raycastableGraph, start.position, end.position, start.node, out hitInfoStart, ref cachedTraceStart);
            if (hitStart && (Vector3.Distance(hitInfoStart.point, end.position) >= 0.01f))
            {
                return null;
            }

            var cachedTraceEnd = new List<GraphNode>();

            GraphHitInfo hitInfoEnd;

            var hitEnd = Linecast(raycastableGraph, end.position, start.position, end.node, out hitInfoEnd, ref cachedTraceEnd);
            if (hitEnd && (Vector3.Distance(hitInfoEnd.point, start.position) >= 0.01f))
            {
                return null;
            }
            
            if(hitStart || hitEnd)
            {
                return null;
            }

            if (cachedTraceStart.Count > 0)
            {
                return cachedTraceStart;
            }
            else if (cachedTraceEnd.Count > 0)
            {
                return cachedTraceEnd;
            }
            
            return null;
        }

        /// <summary>
        /// Treats a LinecastPointNotInsideNodeException as a hit with default hit info, which
        /// RaycastLine then rejects.
        /// </summary>
        private static bool Linecast(IRaycastableGraph rayGraph, Vector3 start, Vector3 end, GraphNode node, out GraphHitInfo hit, ref List<GraphNode> trace)
        {
            try
            {
                return rayGraph.Linecast(start, end, node, out hit, trace);
            }
            catch(LinecastPointNotInsideNodeException)
            {
                hit = new GraphHitInfo();
                return true;
            }
        }
    }
}
