/*
 * Moves a node to a destination and, when a grid cell exists at that point, also sets the node's
 * GridNode to that cell.
 */
using Mechanicus.Dungeon.Entities;
using UnityEngine;
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Grid;


namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
	public class GameEffectINodeChangePosition : GameEffectItem<INode>
	{
		private readonly Vector3 destination;
		private GridNode gridNode;

		public GameEffectINodeChangePosition(INode node, Vector3 destination) : base(node)
		{
			this.destination = destination;

			// The grid and the destination cell are resolved here at construction. The grid of the
			// node's current cell is preferred over the default 1x1 grid, so Apply uses this
			// snapshot.
			ZenveVik.PathFinding.Grid grid = BattleManager.GridManager.GetGrid(GridManager.GRID.Grid_1x1);
			if (node.GridNode != null) grid = node.GridNode.GetGrid();

			if (grid == null)
			{
				gridNode = null;
				return;
			}
			
			gridNode = grid.GetNode(destination);
		}

		public override void Apply()
		{
			item.Position = destination;

			// When there is no grid or no cell at the destination, only Position changes.
			if (gridNode == null) return;
			item.GridNode = gridNode;
		}
	}
}
