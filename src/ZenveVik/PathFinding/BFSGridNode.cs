/*
 * Runs the base BFS over lattice GridNodes for a footprint of size by size nodes, anchored at each
 * node's lowest x and z. GetConnectedNodes picks candidate neighbours by the chosen ALGO.
 * AdditionnalCheck rejects a step if corner cutting is refused or if the rest of the square at the
 * new node is blocked. GetAdditionnalNodes yields the other square members for a reached node.
 * Constraints return true to block a node, and registering ConstraintWalkable also turns on corner
 * checks.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Pathfinding;
using ZenveVik.Utils.BFS;

namespace ZenveVik.PathFinding
{
    public class BFSGridNode : BFS<GridNode>
    {
        public enum ALGO
        {
            AROUND, // Around in a square
            CROSS,
            LINE,
            DIRECTION, // Same direction
            ALLAROUND // Includes all not null nodes around, wihout connections
        }

        /// <summary>
        /// Holds the start square: the nodes from Start to Start plus size minus 1 on x and z that
        /// exist on the grid.
        /// </summary>
        HashSet<GridNode> startGridNodes = new HashSet<GridNode>();

        public int size = 1;

        public ALGO algorithm;
        public IGridNodeDirection algoDirection;
        public bool cutCorner;
        public bool ignoreConnectionRestriction;

        /// <summary>
        /// With addStart false the start square is never recorded, so CheckSize does not exempt
        /// those nodes and superNodes receives none of them.
        /// </summary>
        public BFSGridNode(GridNode start, int size, bool addStart = true) : base(start) {
            this.size = size;

            if (addStart) {
                SetStartGridNodes();
            }
        }

        protected override void Setup() {

        }

        /// <summary>
        /// Delegate equality compares method and target, so any delegate built from
        /// BFSGridNodeUtils.ConstraintWalkable turns on corner checks.
        /// </summary>
        public override void AddConstraint(System.Func<GridNode, bool> constraint)
        {
            base.AddConstraint(constraint);

            if (constraint == BFSGridNodeUtils.ConstraintWalkable) {
                cutCorner = true;
            }
        }

        protected override HashSet<GridNode> GetConnectedNodes(GridNode node) {
            IGridNodeDirection[] directions = null;
            IBFSNode<GridNode> bfsNode = node;

            switch(algorithm) {
                case ALGO.AROUND: default:
                    return bfsNode.GetBFSConnectedNodes();
                case ALGO.CROSS:
                    if (currentRange == 0) {
                        return bfsNode.GetBFSConnectedNodes();
                    }
                    else {
                            return bfsNode.GetBFSConnectedNodes();
                    }
                case ALGO.DIRECTION:
                    // A one-element array lets the shared loop below handle DIRECTION; a missing
                    // neighbour gives an empty set.
                    directions = new IGridNodeDirection[] { algoDirection };

                    break;
                // Calls GetRawNode for each direction the grid config offers and keeps every
                // non-null result.
                case ALGO.ALLAROUND:
                    var allAroundNodes = new HashSet<GridNode>();
                    foreach (var direction in node.GetGrid().config.GetAvailableDirection()) {
                        var gridNode = node.GetRawNode(direction);

                        if (gridNode == null) {
                            continue;
                        }

                        allAroundNodes.Add(gridNode);
                    }
                    return allAroundNodes;
            }

            var nodes = new HashSet<GridNode>();

            foreach (var direction in directions) {
                var gridNode = node.GetNode(direction);

                if (gridNode == null) {
                    continue;
                }

                nodes.Add(gridNode);
            }

            return nodes;
        }

        /// <summary>
        /// Both checks must pass. The corner test covers the step from parent, and the size test
        /// covers the rest of the square at node.
        /// </summary>
        protected override bool AdditionnalCheck(GridNode parent, GridNode node) {
            if (!CheckCutCorner(parent, node)) {
                return false;
            }

            if (!CheckSize(node)) {
                return false;
            }

            return true;
        }

        bool CheckCutCorner(GridNode parent, GridNode node) {
            if (cutCorner) {
                if (!parent.CanCutCorner(node)) {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// For size 2, checks offsets (1,0), (0,1) and (1,1) from node. Each must exist on the
        /// grid. Unless it is in the start square, it must also pass every constraint and, when
        /// cutCorner is on, allow a corner cut from node.
        /// </summary>
        bool CheckSize(GridNode node) {
            if (size <= 1) {
                return true;
            }

            for(var x=0; x < size; x++) {
                for (var z=0; z < size; z++) {
                    if (x == 0 && z == 0) {
                        continue;
                    }

                    var gridNode = node.GetGrid().GetNode(node.x + x, node.z + z);
                    if (gridNode == null) {
                        return false;
                    }

                    if (startGridNodes.Contains(gridNode)) {
                        continue;
                    }

                    var passConstraints = true;

                    foreach (var constraint in constraints) {
                        if (constraint(gridNode)) {
                            passConstraints = false;
                            break;
                        }
                    }

                    if (!passConstraints) {
                        return false;
                    }

                    if (!CheckCutCorner(node, gridNode)) {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Clears first so a repeat call replaces the set. Nodes off the grid are skipped, so near
        /// an edge the set holds fewer than size times size nodes.
        /// </summary>
        void SetStartGridNodes() {
            startGridNodes.Clear();
            for(var x=0; x < size; x++) {
                for (var z=0; z < size; z++) {
                    var gridNode = Start.GetGrid().GetNode(Start.x + x, Start.z + z);

                    if (gridNode == null) {
                        continue;
                    }
                    
                    startGridNodes.Add(gridNode);
                    this.superNodes.Add(gridNode);
                }
            }
        }

        /// <summary>
        /// Yields the square's other members at data.node and skips those off the grid. Size 3
        /// gives up to 8 nodes; size 1 gives none.
        /// </summary>
        protected override IEnumerable<GridNode> GetAdditionnalNodes(BFSData<GridNode> data) {
            if (size == 1) {
                yield break;
            }

            for(var x=0; x < size; x++) {
                for (var z=0; z < size; z++) {
                    if (x == 0 && z == 0) {
                        continue;
                    }

                    var gridNode = data.node.GetGrid().GetNode(data.node.x + x, data.node.z + z);

                    if (gridNode == null) {
                        continue;
                    }
                    
                    yield return gridNode;
                }
            }
        }
    }

    public class BFSGridNodeUtils
    {
        /// <summary>
        /// Returns true for an unwalkable node, which blocks it, since CheckSize rejects a node
        /// when a constraint returns true.
        /// </summary>
        public static bool ConstraintWalkable(GridNode gridNode) {
            return !gridNode.Walkable;
        }
    }
}
