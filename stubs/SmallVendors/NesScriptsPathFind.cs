// Stand-in for NesScripts.Controls.PathFind (a 2D grid A*; not the library): a grid of walkable cells with
// costs, and a shortest path between two cells over 4 or 8 neighbours.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace NesScripts.Controls.PathFind
{
    public struct Point : IEquatable<Point>
    {
        public int x;
        public int y;

        public Point(int x, int y) { this.x = x; this.y = y; }

        public Vector2 GetPosition() { return new Vector2(x, y); }

        public bool Equals(Point other) { return x == other.x && y == other.y; }
        public override bool Equals(object obj) { return obj is Point && Equals((Point)obj); }
        public override int GetHashCode() { return x * 397 ^ y; }
        public static bool operator ==(Point a, Point b) { return a.Equals(b); }
        public static bool operator !=(Point a, Point b) { return !a.Equals(b); }
        public override string ToString() { return "(" + x + ", " + y + ")"; }
    }

    public class Node
    {
        public bool walkable;
        /// <summary>What entering this cell costs (1 for a plain walkable cell).</summary>
        public float price;
        public int gridX;
        public int gridY;

        public Node(float price, int gridX, int gridY)
        {
            walkable = price != 0f;
            this.price = price;
            this.gridX = gridX;
            this.gridY = gridY;
        }

        public void SetUnwalkable()
        {
            walkable = false;
        }
    }

    public class Grid
    {
        private readonly Node[,] nodes;
        private readonly int sizeX;
        private readonly int sizeY;

        /// <summary>A grid of cells costing 1, walkable where the array says so.</summary>
        public Grid(bool[,] walkableTiles)
        {
            sizeX = walkableTiles.GetLength(0);
            sizeY = walkableTiles.GetLength(1);
            nodes = new Node[sizeX, sizeY];
            for (int x = 0; x < sizeX; x++)
                for (int y = 0; y < sizeY; y++)
                    nodes[x, y] = new Node(walkableTiles[x, y] ? 1f : 0f, x, y);
        }

        /// <summary>The cell, or null outside the grid.</summary>
        public Node GetNode(int x, int y)
        {
            return x >= 0 && y >= 0 && x < sizeX && y < sizeY ? nodes[x, y] : null;
        }

        internal IEnumerable<Node> GetNeighbours(Node node, bool eightNeighbours)
        {
            for (int dx = -1; dx <= 1; dx++)
            {
                for (int dy = -1; dy <= 1; dy++)
                {
                    if ((dx == 0 && dy == 0) || (!eightNeighbours && dx != 0 && dy != 0)) continue;
                    var neighbour = GetNode(node.gridX + dx, node.gridY + dy);
                    if (neighbour != null && neighbour.walkable) yield return neighbour;
                }
            }
        }
    }

    public static class Pathfinding
    {
        /// <summary>
        /// The cheapest path from start to target (A*, cost = distance times the price of the cell entered),
        /// without the start cell and with the target; empty when there is none.
        /// </summary>
        public static List<Point> FindPath(Grid grid, Point startPos, Point targetPos, bool eightNeighbours = true)
        {
            var result = new List<Point>();
            var start = grid.GetNode(startPos.x, startPos.y);
            var target = grid.GetNode(targetPos.x, targetPos.y);
            if (start == null || target == null) return result;
            var parents = new Dictionary<Node, Node> { { start, null } };
            var costs = new Dictionary<Node, float> { { start, 0f } };
            var closed = new HashSet<Node>();
            var open = new PriorityQueue<Node, float>();
            open.Enqueue(start, Distance(start, target));
            while (open.Count > 0)
            {
                var node = open.Dequeue();
                if (!closed.Add(node)) continue;
                if (node == target)
                {
                    for (var step = target; step != start; step = parents[step]) result.Add(new Point(step.gridX, step.gridY));
                    result.Reverse();
                    return result;
                }
                foreach (var neighbour in grid.GetNeighbours(node, eightNeighbours))
                {
                    if (closed.Contains(neighbour)) continue;
                    float cost = costs[node] + Distance(node, neighbour) * neighbour.price;
                    float known;
                    if (costs.TryGetValue(neighbour, out known) && known <= cost) continue;
                    costs[neighbour] = cost;
                    parents[neighbour] = node;
                    open.Enqueue(neighbour, cost + Distance(neighbour, target));
                }
            }
            return result;
        }

        private static float Distance(Node a, Node b)
        {
            int dx = a.gridX - b.gridX, dy = a.gridY - b.gridY;
            return Mathf.Sqrt(dx * dx + dy * dy);
        }
    }
}
