/*
 * Kill-triggered buff that carries a per-kill cognition amount. GetTask returns a
 * TaskBuffCognitionPerKill, and Clone copies the amount onto the base clone.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Saves;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public class BuffCognitionPerKill : Buff, IBuffTriggerKill, IBuff
	{
		public int cpPerKill = 1;

		public override object Clone()
		{
			BuffCognitionPerKill buffCognitionPerKill = (BuffCognitionPerKill)base.Clone();
			buffCognitionPerKill.cpPerKill = cpPerKill;
			return buffCognitionPerKill;
		}

		public ITaskBuffKill GetTask()
		{
			return new TaskBuffCognitionPerKill();
		}
	}
}
