/*
 * Rebuilds the list of walkable 1x1 grid nodes that an area spawn covers. The list is cleared,
 * then each coordinate is shifted by how far the area has moved from its base.
 */
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
	public class GameEffectIAreaSpawnRefreshGridNode : GameEffectItem<IAreaSpawn>
	{
		public GameEffectIAreaSpawnRefreshGridNode(IAreaSpawn areaSpawn) : base(areaSpawn)
		{
		}

		public override void Apply()
		{
			// For example, Position (5,0,3) and BasePosition (1,0,1) give an offset of (4,0,2), so
			// coordinate (1,0,0) looks up (5,0,2).
			Vector3 position = item.Position - (Vector3) item.BasePosition;
			item.GetGridNodes().Clear();

			foreach (var coordinate in item.GetCoordinates())
			{
				var nodeTarget = BattleManager.GridManager.GetGrid(Mechanicus.Dungeon.Data.Grid.GridManager.GRID.Grid_1x1).GetNode(position + coordinate);

				if (nodeTarget == null) continue;
				if (!nodeTarget.Walkable) continue;
				item.GetGridNodes().Add(nodeTarget);
			}
		}
	}
}
