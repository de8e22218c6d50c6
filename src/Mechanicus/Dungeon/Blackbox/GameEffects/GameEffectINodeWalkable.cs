/*
 * Sets walkability on every grid cell the node covers, passing the scan flag along.
 */
using Mechanicus.Dungeon.Entities;
using ZenveVik.PathFinding;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
	public class GameEffectINodeWalkable : GameEffectItem<INode>
	{
		private readonly bool walkable;
		private readonly bool scan;

		public GameEffectINodeWalkable(INode node, bool walkable, bool scan = true) : base(node)
		{
			this.walkable = walkable;
			this.scan = scan;
		}

		public override void Apply()
		{
			// A node with no GridNode is skipped entirely, even if GetGridNodes would return
			// cells; null entries in the list are skipped too.
			if (item.GridNode == null) return;
			foreach (GridNode gridNode in item.GetGridNodes())
			{
				if (gridNode != null) gridNode.SetWalkable(walkable, scan);
			}
		}
	}
}
