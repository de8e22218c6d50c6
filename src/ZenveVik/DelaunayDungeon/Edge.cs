using UnityEngine;

namespace ZenveVik.DelaunayDungeon
{
    /// <summary>
    /// A link between two vertices. Its direction from a vertex is read from the angle of the
    /// line leaving that vertex: RIGHT is +x and TOP is +y, each covering 90 degrees.
    /// </summary>
    public class Edge
    {
        private Vertex node0;
        private Vertex node1;
        private Color drawColor = Color.white;
        private LineRenderer line;

        public Edge(Vertex node0, Vertex node1)
        {
            this.node0 = node0;
            this.node1 = node1;
        }

        public Vertex GetNode0()
        {
            return node0;
        }

        public Vertex GetNode1()
        {
            return node1;
        }

        public bool edgeContainsVertex(Vertex vertex)
        {
            return node0 == vertex || node1 == vertex;
        }

        /// <summary>
        /// True when both edges join the same two vertices, in either order.
        /// </summary>
        public bool checkSame(Edge edge)
        {
            return (node0 == edge.node0 && node1 == edge.node1) || (node0 == edge.node1 && node1 == edge.node0);
        }

        /// <summary>
        /// Angle in degrees, 0 to 360, of the line leaving the given vertex toward the other end.
        /// </summary>
        public float GetEdgeAngle(Vertex from)
        {
            return GetEdgeAngle(from.GetPosition(), (from == node0 ? node1 : node0).GetPosition());
        }

        public Vertex.DIRECTION GetEdgeDirection(Vertex from)
        {
            return GetEdgeDirection(from.GetPosition(), (from == node0 ? node1 : node0).GetPosition());
        }

        public Vertex.DIRECTION GetEdgeDirection(Vector2 from, Vector2 to)
        {
            float angle = GetEdgeAngle(from, to);
            if (angle >= 45f && angle < 135f)
                return Vertex.DIRECTION.TOP;
            if (angle >= 135f && angle < 225f)
                return Vertex.DIRECTION.LEFT;
            if (angle >= 225f && angle < 315f)
                return Vertex.DIRECTION.BOTTOM;
            return Vertex.DIRECTION.RIGHT;
        }

        private static float GetEdgeAngle(Vector2 from, Vector2 to)
        {
            float angle = Mathf.Atan2(to.y - from.y, to.x - from.x) * Mathf.Rad2Deg;
            return angle < 0f ? angle + 360f : angle;
        }

        public void setDrawColor(Color color)
        {
            drawColor = color;
        }

        /// <summary>
        /// Shows the edge as a line between its two vertices, replacing any line drawn before.
        /// </summary>
        public void drawEdge()
        {
            Destroy();
            line = new GameObject("Edge").AddComponent<LineRenderer>();
            line.positionCount = 2;
            line.SetPosition(0, node0.GetPosition());
            line.SetPosition(1, node1.GetPosition());
            line.material.color = drawColor;
        }

        public void Destroy()
        {
            if (line != null)
                Object.Destroy(line.gameObject);
            line = null;
        }

        public override string ToString()
        {
            return node0.GetPosition() + " - " + node1.GetPosition();
        }
    }
}
