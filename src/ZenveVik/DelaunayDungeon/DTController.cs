using System.Collections.Generic;
using UnityEngine;

namespace ZenveVik.DelaunayDungeon
{
    /// <summary>
    /// Delaunay triangulation of the vertices (Bowyer-Watson). setupTriangulation starts from one
    /// triangle that holds every vertex; each Update inserts one vertex: the triangles whose
    /// circumcircle holds it are removed and the hole is filled with triangles to it. When all are
    /// in, the edges between two real vertices make the triangulation and getDTDone turns true.
    /// </summary>
    public class DTController
    {
        private class Triangle
        {
            public readonly Vertex a;
            public readonly Vertex b;
            public readonly Vertex c;
            private readonly double centerX;
            private readonly double centerY;
            private readonly double radiusSqr;

            public Triangle(Vertex a, Vertex b, Vertex c)
            {
                this.a = a;
                this.b = b;
                this.c = c;

                Vector2 pa = a.GetPosition();
                Vector2 pb = b.GetPosition();
                Vector2 pc = c.GetPosition();
                double d = 2.0 * (pa.x * (double)(pb.y - pc.y) + pb.x * (double)(pc.y - pa.y) + pc.x * (double)(pa.y - pb.y));
                double sa = (double)pa.x * pa.x + (double)pa.y * pa.y;
                double sb = (double)pb.x * pb.x + (double)pb.y * pb.y;
                double sc = (double)pc.x * pc.x + (double)pc.y * pc.y;
                centerX = (sa * (pb.y - pc.y) + sb * (pc.y - pa.y) + sc * (pa.y - pb.y)) / d;
                centerY = (sa * (pc.x - pb.x) + sb * (pa.x - pc.x) + sc * (pb.x - pa.x)) / d;
                radiusSqr = (pa.x - centerX) * (pa.x - centerX) + (pa.y - centerY) * (pa.y - centerY);
            }

            public bool CircumcircleContains(Vector2 p)
            {
                double dx = p.x - centerX;
                double dy = p.y - centerY;
                return dx * dx + dy * dy < radiusSqr;
            }
        }

        private List<Vertex> vertices = new List<Vertex>();
        private List<Vertex> superVertices = new List<Vertex>();
        private List<Triangle> triangles = new List<Triangle>();
        private List<Edge> triangulation = new List<Edge>();
        private int nextVertex;
        private bool dtDone;

        public void setupTriangulation(List<Vertex> vertices)
        {
            this.vertices = new List<Vertex>(vertices);
            triangles.Clear();
            triangulation.Clear();
            nextVertex = 0;
            dtDone = false;

            // A triangle far larger than the vertices' bounds, so it holds all of them.
            Vector2 min = Vector2.zero;
            Vector2 max = Vector2.zero;
            for (int i = 0; i < vertices.Count; i++)
            {
                Vector2 p = vertices[i].GetPosition();
                min = i == 0 ? p : new Vector2(Mathf.Min(min.x, p.x), Mathf.Min(min.y, p.y));
                max = i == 0 ? p : new Vector2(Mathf.Max(max.x, p.x), Mathf.Max(max.y, p.y));
            }
            Vector2 center = (min + max) / 2f;
            float size = Mathf.Max(Mathf.Max(max.x - min.x, max.y - min.y), 1f) * 100f;
            superVertices = new List<Vertex>
            {
                new Vertex(new Vector3(center.x - 2f * size, center.y - size, 0f)),
                new Vertex(new Vector3(center.x + 2f * size, center.y - size, 0f)),
                new Vertex(new Vector3(center.x, center.y + 2f * size, 0f)),
            };
            triangles.Add(new Triangle(superVertices[0], superVertices[1], superVertices[2]));
        }

        /// <summary>
        /// Inserts the next vertex; once all are in, builds the edge list.
        /// </summary>
        public void Update()
        {
            if (dtDone)
                return;

            if (nextVertex < vertices.Count)
            {
                AddVertex(vertices[nextVertex]);
                nextVertex++;
                return;
            }

            // Edges of triangles joining two real vertices, each once. Keeping them from the
            // triangles that touch the outer triangle too still links vertices lying on one line.
            foreach (Triangle triangle in triangles)
            {
                AddEdge(triangle.a, triangle.b);
                AddEdge(triangle.b, triangle.c);
                AddEdge(triangle.c, triangle.a);
            }
            dtDone = true;
        }

        private void AddVertex(Vertex vertex)
        {
            Vector2 position = vertex.GetPosition();
            List<Triangle> bad = triangles.FindAll(t => t.CircumcircleContains(position));

            // The hole's border: the sides of removed triangles that no other removed one shares.
            List<Vertex[]> border = new List<Vertex[]>();
            foreach (Triangle triangle in bad)
            {
                Vertex[][] sides =
                {
                    new[] { triangle.a, triangle.b },
                    new[] { triangle.b, triangle.c },
                    new[] { triangle.c, triangle.a },
                };
                foreach (Vertex[] side in sides)
                {
                    bool shared = false;
                    foreach (Triangle other in bad)
                    {
                        if (other != triangle && HasSide(other, side[0], side[1]))
                        {
                            shared = true;
                            break;
                        }
                    }
                    if (!shared)
                        border.Add(side);
                }
            }

            triangles.RemoveAll(t => bad.Contains(t));
            foreach (Vertex[] side in border)
            {
                triangles.Add(new Triangle(side[0], side[1], vertex));
            }
        }

        private static bool HasSide(Triangle triangle, Vertex v0, Vertex v1)
        {
            bool has0 = triangle.a == v0 || triangle.b == v0 || triangle.c == v0;
            bool has1 = triangle.a == v1 || triangle.b == v1 || triangle.c == v1;
            return has0 && has1;
        }

        private void AddEdge(Vertex v0, Vertex v1)
        {
            if (superVertices.Contains(v0) || superVertices.Contains(v1))
                return;

            Edge edge = new Edge(v0, v1);
            if (triangulation.Exists(e => e.checkSame(edge)))
                return;

            triangulation.Add(edge);
        }

        public bool getDTDone()
        {
            return dtDone;
        }

        public List<Edge> getTriangulation()
        {
            return triangulation;
        }
    }
}
