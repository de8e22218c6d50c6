/*
 * Spends one use of a buff. If nbUse is already zero or less, nothing happens. nbUse is checked
 * again after the use action is queued, and a count at or below zero then chains into
 * TaskINodeBuffableRemove for that buff instance.
 */
using System.Collections;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskINodeBuffableUse : TaskINodeBuffable
	{
		private Buff buff;

		public TaskINodeBuffableUse(INodeBuffable nodeBuffable, Buff buff) : base(nodeBuffable)
		{
			this.buff = buff;
		}

		public override IEnumerator Execute()
		{
			if (buff.nbUse <= 0)
				yield break;
			AddAction(new ActionINodeBuffableUse(nodeBuffable, buff));
			if (buff.nbUse <= 0)
				yield return Execute(new TaskINodeBuffableRemove(nodeBuffable, buff, buff.instanceNumber));
		}
	}
}
