// Stand-in for the A* Pathfinding Project's node types (not the library): Int3 positions (millimetres),
// graph nodes and grid nodes with their walkable neighbours, nearest-node queries and their constraints.
using System;
using UnityEngine;

namespace Pathfinding
{
    /// <summary>A position in whole millimetres, as graph nodes keep it.</summary>
    public struct Int3 : IEquatable<Int3>
    {
        public const float FloatPrecision = 1000f;
        public const float PrecisionFactor = 0.001f;

        public int x, y, z;

        public Int3(int x, int y, int z) { this.x = x; this.y = y; this.z = z; }

        public static explicit operator Int3(Vector3 v)
        {
            return new Int3((int)Math.Round(v.x * FloatPrecision), (int)Math.Round(v.y * FloatPrecision), (int)Math.Round(v.z * FloatPrecision));
        }

        public static explicit operator Vector3(Int3 p)
        {
            return new Vector3(p.x * PrecisionFactor, p.y * PrecisionFactor, p.z * PrecisionFactor);
        }

        public static Int3 operator -(Int3 a, Int3 b) { return new Int3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static bool operator ==(Int3 a, Int3 b) { return a.x == b.x && a.y == b.y && a.z == b.z; }
        public static bool operator !=(Int3 a, Int3 b) { return !(a == b); }

        /// <summary>The length, rounded to whole millimetres; what moving this far costs.</summary>
        public int costMagnitude { get { return (int)Math.Round(Math.Sqrt((double)x * x + (double)y * y + (double)z * z)); } }

        public bool Equals(Int3 other) { return this == other; }
        public override bool Equals(object obj) { return obj is Int3 && this == (Int3)obj; }
        public override int GetHashCode() { return x * 73856093 ^ y * 19349669 ^ z * 83492791; }
        public override string ToString() { return "( " + x + ", " + y + ", " + z + ")"; }
    }

    /// <summary>How far a scan has come.</summary>
    public struct Progress
    {
        public readonly float progress;
        public readonly string description;

        public Progress(float progress, string description)
        {
            this.progress = progress;
            this.description = description;
        }
    }

    public abstract class GraphNode
    {
        internal NavGraph graph;

        /// <summary>Where the node is, in millimetres.</summary>
        public Int3 position;
        public bool Walkable { get; set; } = true;
        /// <summary>Extra cost to enter this node.</summary>
        public uint Penalty { get; set; }
        public uint Tag { get; set; }

        /// <summary>Calls the action with every node one may move to from this one.</summary>
        public abstract void GetConnections(Action<GraphNode> action);
    }

    public abstract class GridNodeBase : GraphNode
    {
        internal int nodeInGridIndex;

        public int XCoordinateInGrid { get { return nodeInGridIndex % ((GridGraph)graph).width; } }
        public int ZCoordinateInGrid { get { return nodeInGridIndex / ((GridGraph)graph).width; } }
    }

    /// <summary>
    /// A cell of a grid graph. Its connections are its walkable neighbours: 4 straight ones, or 8 with the
    /// diagonals, where a diagonal needs both straight cells beside it walkable (one of them with cutCorners).
    /// </summary>
    public class GridNode : GridNodeBase
    {
        private static readonly int[] offsetX = { 0, 1, 0, -1, 1, 1, -1, -1 };
        private static readonly int[] offsetZ = { -1, 0, 1, 0, -1, 1, 1, -1 };

        public override void GetConnections(Action<GraphNode> action)
        {
            var grid = (GridGraph)graph;
            int x = XCoordinateInGrid, z = ZCoordinateInGrid;
            int directions = grid.NeighbourCount == 4 ? 4 : 8;
            for (int i = 0; i < directions; i++)
            {
                var neighbour = grid.GetNode(x + offsetX[i], z + offsetZ[i]);
                if (neighbour == null || !neighbour.Walkable) continue;
                if (i >= 4)
                {
                    // Diagonal i lies between straight directions i-4 and (i-3)%4.
                    var side1 = grid.GetNode(x + offsetX[i - 4], z + offsetZ[i - 4]);
                    var side2 = grid.GetNode(x + offsetX[(i - 3) % 4], z + offsetZ[(i - 3) % 4]);
                    bool walkable1 = side1 != null && side1.Walkable, walkable2 = side2 != null && side2.Walkable;
                    if (grid.cutCorners ? !(walkable1 || walkable2) : !(walkable1 && walkable2)) continue;
                }
                action(neighbour);
            }
        }
    }

    /// <summary>Which nodes a nearest-node query may answer: graphs by mask, walkability, tags.</summary>
    public class NNConstraint
    {
        public int graphMask = -1;
        public bool constrainWalkability = true;
        public bool walkable = true;
        public bool constrainTags = true;
        public int tags = -1;

        public virtual bool SuitableGraph(int graphIndex, NavGraph graph)
        {
            return ((graphMask >> graphIndex) & 1) != 0;
        }

        public virtual bool Suitable(GraphNode node)
        {
            if (constrainWalkability && node.Walkable != walkable) return false;
            if (constrainTags && ((tags >> (int)node.Tag) & 1) == 0) return false;
            return true;
        }

        /// <summary>Walkable nodes of any graph.</summary>
        public static NNConstraint Default { get { return new NNConstraint(); } }

        /// <summary>Any node of any graph.</summary>
        public static NNConstraint None
        {
            get { return new NNConstraint { constrainWalkability = false, constrainTags = false }; }
        }
    }

    public struct NNInfoInternal
    {
        public GraphNode node;
        public GraphNode constrainedNode;
        public Vector3 clampedPosition;
        public Vector3 constClampedPosition;

        public NNInfoInternal(GraphNode node)
        {
            this.node = node;
            constrainedNode = null;
            clampedPosition = node != null ? (Vector3)node.position : Vector3.zero;
            constClampedPosition = clampedPosition;
        }
    }

    /// <summary>The answer of a nearest-node query: the node and the point on it.</summary>
    public struct NNInfo
    {
        public readonly GraphNode node;
        public readonly Vector3 position;

        public NNInfo(NNInfoInternal internalInfo)
        {
            node = internalInfo.node;
            position = internalInfo.clampedPosition;
        }
    }

    /// <summary>Where a line cast over a graph stopped.</summary>
    public struct GraphHitInfo
    {
        public Vector3 point;
    }
}

namespace Pathfinding.Util
{
    /// <summary>A graph's identity.</summary>
    public struct Guid : IEquatable<Guid>
    {
        private readonly System.Guid value;

        private Guid(System.Guid value) { this.value = value; }

        public static Guid NewGuid() { return new Guid(System.Guid.NewGuid()); }

        public static bool operator ==(Guid a, Guid b) { return a.value == b.value; }
        public static bool operator !=(Guid a, Guid b) { return a.value != b.value; }
        public bool Equals(Guid other) { return value == other.value; }
        public override bool Equals(object obj) { return obj is Guid && Equals((Guid)obj); }
        public override int GetHashCode() { return value.GetHashCode(); }
        public override string ToString() { return value.ToString("N"); }
    }

    /// <summary>Maps between a graph's space and world space; the stand-in's graphs are not rotated.</summary>
    public class GraphTransform { }
}

namespace Pathfinding.Serialization
{
    /// <summary>What graph data is written to and read from; the stand-in keeps graphs in memory only.</summary>
    public class GraphSerializationContext { }
}
