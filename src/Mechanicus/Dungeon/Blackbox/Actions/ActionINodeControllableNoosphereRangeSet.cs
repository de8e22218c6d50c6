/*
 * Stores a controllable node's noosphere range as two node sets, main and weak, through one game
 * effect. The sets are held by reference, not copied, so changes the caller makes before the
 * effect runs are seen by it.
 */
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using System.Collections.Generic;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
	public class ActionINodeControllableNoosphereRangeSet : ActionItem<INodeControllable>
	{
		private HashSet<GridNode> mainNodes;

		private HashSet<GridNode> weakNodes;

		public ActionINodeControllableNoosphereRangeSet(INodeControllable nodeControllable, HashSet<GridNode> mainNodes, HashSet<GridNode> weakNodes)
			: base(nodeControllable)
		{
			this.mainNodes = mainNodes;
			this.weakNodes = weakNodes;
		}

		public override void ManageGameEffects()
		{
			Apply(new GameEffectINodeControllableNoosphereRangeSet(item, mainNodes, weakNodes));
		}

		public override void ManageSteps()
		{
		}
	}
}
