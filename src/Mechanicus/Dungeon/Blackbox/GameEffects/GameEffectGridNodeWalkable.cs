/*
 * Sets a grid node's walkable flag through SetWalkable and passes the scan flag along; scan is
 * true when the caller omits it.
 */
using ZenveVik.PathFinding;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
	public class GameEffectGridNodeWalkable : GameEffectItem<GridNode>
	{
		private readonly bool walkable;
		private readonly bool scan;

		public GameEffectGridNodeWalkable(GridNode gridNode, bool walkable, bool scan = true) : base(gridNode)
		{
			this.walkable = walkable;
			this.scan = scan;
		}

		public override void Apply()
		{
			item.SetWalkable(walkable, scan);
		}
	}
}
