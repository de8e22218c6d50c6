/*
 * Applies A* scan effects to grid nodes. With a given set, the scan covers those nodes mirrored
 * into every room grid; without one, it covers every node of every grid.
 */
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Grid;
using System.Collections.Generic;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
	public class ActionGridManagerScan : ActionItem<GridManager>
	{
		private List<GridNode> gridNodes;

		public ActionGridManagerScan(GridManager gridManager, IList<GridNode> gridNodes = null)
			: base(gridManager)
		{
			// A null or empty list leaves gridNodes null, which makes ManageGameEffects scan every
			// node of every grid. The list is copied, so later changes to the caller's list are
			// not seen.
			if (gridNodes != null && gridNodes.Count != 0)
			{
				this.gridNodes = new List<GridNode>(gridNodes);
				foreach (GridRoom grid in item.GetGrids())
				{
					// Only the first node's grid is skipped, so all given nodes are taken to share
					// it; example: two nodes in room A, with rooms A, B and C, gives 2 + 2 + 2 = 6
					// nodes.
					if (gridNodes[0].GetGrid() == grid)
					{
						continue;
					}
					foreach (GridNode gridNode in gridNodes)
					{
						this.gridNodes.Add(grid.GetNode(gridNode.Position));
					}
				}
			}
		}

		public override void ManageGameEffects()
		{
			if (gridNodes != null)
			{
				foreach (GridNode gridNode in gridNodes)
				{
					Apply(new GameEffectGridNodeAStarScan(gridNode));
				}
				return;
			}
			foreach (GridRoom grid in item.GetGrids())
			{
				foreach (GridNode node in grid.GetNodes())
				{
					Apply(new GameEffectGridNodeAStarScan(node));
				}
			}
		}

		public override void ManageSteps()
		{
		}
	}
}
