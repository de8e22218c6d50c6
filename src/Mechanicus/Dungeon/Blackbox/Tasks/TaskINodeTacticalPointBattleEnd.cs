/*
 * At battle end, queues a reset and then a disable action on the tactical point collectable node,
 * in that order, without waiting on either.
 */
using System.Collections;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks {
	public class TaskINodeTacticalPointBattleEnd : TaskINodeTacticalPointItem {
		public TaskINodeTacticalPointBattleEnd (INodeTacticalPointCollectable node) : base (node) { }

		public override IEnumerator Execute ()
		{
			AddAction (new ActionINodeTacticalPointCollectableReset (item));
			AddAction (new ActionINodeTacticalPointCollectableDisable (item));
			yield break;
		}
	}
}
