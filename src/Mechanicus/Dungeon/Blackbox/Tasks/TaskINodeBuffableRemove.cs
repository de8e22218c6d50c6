/*
 * Removes one buff from a buffable node. It stops if the buff is null or if Has reports it missing
 * for the given instanceNumber, which is passed through even when null. Otherwise it queues the
 * removal action. If the buff implements IBuffTriggerRemove, it then runs that buff's own removal
 * task, bound to the same node and buff.
 */
using System.Collections;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Saves;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskINodeBuffableRemove : TaskINodeBuffable
	{
		private Buff buff;
		private int? instanceNumber;

		public TaskINodeBuffableRemove(INodeBuffable nodeBuffable, Buff buff, int? instanceNumber = null) : base(nodeBuffable)
		{
			this.buff = buff;
			this.instanceNumber = instanceNumber;
		}

		public override IEnumerator Execute()
		{
			if (buff == null)
				yield break;
			if (!nodeBuffable.GetBuffs().Has(buff, instanceNumber))
				yield break;
			AddAction(new ActionINodeBuffableRemove(nodeBuffable, buff, instanceNumber));
			if (buff is IBuffTriggerRemove buffTriggerRemove)
			{
				ITaskBuff taskBuff = buffTriggerRemove.GetTask();
				// The trigger task must get its node and buff before Execute runs it.
				taskBuff.SetNodeBuffable(nodeBuffable);
				taskBuff.SetBuff(buff);
				yield return Execute(taskBuff);
			}
		}
	}
}
