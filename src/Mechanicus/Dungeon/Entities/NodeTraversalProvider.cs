/*
 * Pathfinding traversal filter for units that occupy more than one grid cell. Initialize must
 * supply the unit before any path query, since CanTraverse reads its size and grid. Costs and the
 * final per-node check go to the library's default provider.
 */
using Mechanicus.Dungeon.Data.Grid;
using UnityEngine;
using Pathfinding;
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Saves;

namespace Mechanicus.Dungeon.Entities
{
    public class NodeTraversalProvider : MonoBehaviour, Pathfinding.ITraversalProvider
    {
        private INodeMovable nodeMovable;

        public void Initialize(INodeMovable nodeMovable)
        {
            this.nodeMovable = nodeMovable;
        }
        
        #region NavSearch

        private bool CanTraverseDefault (Path path, GraphNode node) {
            return DefaultITraversalProvider.CanTraverse( path, node );
        }
        
        /// <summary>
        /// For size n, it walks n rows upward from the node and, in each row, checks n-1 cells to
        /// the right; any missing or unwalkable cell rejects the node. With size 3, that is the
        /// node's row and two rows above, each checking two cells to the right, which covers a 3 by
        /// 3 footprint.
        /// </summary>
        bool ITraversalProvider.CanTraverse (Path path, GraphNode node) {
            var size = nodeMovable.GetSize();
            if (size == 1)
            {
                return CanTraverseDefault(path, node);
            }
            
            // Non-grid nodes get the default check only.
            var gridNode = node as Pathfinding.GridNode;
            if (gridNode == null)
            {
                return CanTraverseDefault(path, node);
            }

            var grid = BattleManager.GridManager.GetGrid(nodeMovable.GetGrid());
            var grNode = grid.GetNode(gridNode);
            var actualGrNode = grNode;

            for (int i = 0; i < size; i++)
            {
                if (i != 0)
                {
                    actualGrNode = GetGridNode(actualGrNode, GridConfigSquare.top);
                    if (actualGrNode == null)
                    {
                        return false;
                    }
                }
                
                var grNodeDiag = GetGridNode(actualGrNode, GridConfigSquare.right);
                if (grNodeDiag == null) return false;
               
                for (int j = 0; j < size - 2; j++)
                {
                    grNodeDiag = GetGridNode(grNodeDiag, GridConfigSquare.right);
                    if (grNodeDiag == null) return false;
                }
            }

            return CanTraverseDefault(path, node);
        }

        uint ITraversalProvider.GetTraversalCost (Path path, GraphNode node) {
            return DefaultITraversalProvider.GetTraversalCost( path, node );
        }

        /// <summary>
        /// Turns missing and unwalkable neighbours into null, so callers need only one check.
        /// </summary>
        ZenveVik.PathFinding.GridNode GetGridNode(ZenveVik.PathFinding.GridNode baseNode, IGridNodeDirection direction)
        {
            var grNode = baseNode.GetNode(direction);
            if (grNode == null) return null;
            if (!grNode.Walkable) return null;
            return grNode;
        }

        #endregion
    }
}
