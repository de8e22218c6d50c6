/*
 * Rebuilds the list of 1x1 grid nodes that an area trigger covers. Each coordinate is shifted by
 * Position minus BasePosition. Unlike the spawn variant, non-walkable nodes are kept, and only
 * coordinates with no node are skipped.
 */
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
	public class GameEffectIAreaTriggerRefreshGridNode : GameEffectItem<IAreaTrigger>
	{
		public GameEffectIAreaTriggerRefreshGridNode(IAreaTrigger areaTrigger) : base(areaTrigger)
		{
		}

		public override void Apply()
		{
			Vector3 position = item.Position - (Vector3) item.BasePosition;
			item.GetGridNodes().Clear();

			foreach (var coordinate in item.GetCoordinates())
			{
				var nodeTarget = BattleManager.GridManager.GetGrid(Mechanicus.Dungeon.Data.Grid.GridManager.GRID.Grid_1x1).GetNode(position + coordinate);

				if (nodeTarget == null) continue;
				item.GetGridNodes().Add(nodeTarget);
			}
		}
	}
}
