/*
 * Calls Scan on the target grid node when Apply runs.
 */
using ZenveVik.PathFinding;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
	public class GameEffectGridNodeAStarScan : GameEffectItem<GridNode>
	{
		public GameEffectGridNodeAStarScan(GridNode gridNode) : base(gridNode)
		{
		}

		public override void Apply()
		{
			item.Scan();
		}
	}
}
