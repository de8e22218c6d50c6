/*
 * A buff whose end-turn trigger produces a repair task.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;

namespace Mechanicus.Dungeon.Data.Buffs {
	public class BuffRepairPerTurn : Buff, IBuffTriggerEndTurn {
		public int pointPerTurn = 1;
		
		public BuffRepairPerTurn() {

		}

		/// <summary>
		/// pointPerTurn is read by value at creation. For example, the default 1 builds a
		/// repair-by-1 task.
		/// </summary>
		public ITaskBuff GetTask() {
            return new TaskBuffRepair<BuffRepairPerTurn>(this.pointPerTurn);
		}

		public override object Clone() {
			var buff = (BuffRepairPerTurn)base.Clone();

			buff.pointPerTurn = this.pointPerTurn;

			return buff;
		}
	}
}
