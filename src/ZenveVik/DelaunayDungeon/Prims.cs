using System.Collections.Generic;
using UnityEngine;

namespace ZenveVik.DelaunayDungeon
{
    /// <summary>
    /// Minimum spanning tree over the triangulation (Prim's algorithm): starting from the first
    /// vertex, the shortest edge from a reached vertex to an unreached one is taken until no edge
    /// reaches further. Equal lengths keep the order of the edge list.
    /// </summary>
    public class Prims
    {
        private List<Edge> connections = new List<Edge>();

        public void setUpPrims(List<Vertex> vertices, List<Edge> edges)
        {
            connections.Clear();
            if (vertices.Count == 0)
                return;

            HashSet<Vertex> reached = new HashSet<Vertex> { vertices[0] };
            while (reached.Count < vertices.Count)
            {
                Edge shortest = null;
                float shortestLength = float.MaxValue;
                foreach (Edge edge in edges)
                {
                    // Exactly one end must already be reached.
                    if (reached.Contains(edge.GetNode0()) == reached.Contains(edge.GetNode1()))
                        continue;

                    float length = Vector2.Distance(edge.GetNode0().GetPosition(), edge.GetNode1().GetPosition());
                    if (length < shortestLength)
                    {
                        shortestLength = length;
                        shortest = edge;
                    }
                }

                if (shortest == null)
                    break;

                connections.Add(shortest);
                reached.Add(shortest.GetNode0());
                reached.Add(shortest.GetNode1());
            }
        }

        /// <summary>
        /// Returns the live list, not a copy.
        /// </summary>
        public List<Edge> GetConnections()
        {
            return connections;
        }

        public void Destroy()
        {
            foreach (Edge edge in connections)
            {
                edge.Destroy();
            }
        }
    }
}
