/*
 * A single-instance buff whose add trigger supplies TaskBuffPhosphorMarkAdd.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;

namespace Mechanicus.Dungeon.Data.Buffs {
	public class BuffPhosphorMark : Buff, IBuffSingleton, IBuffTriggerAdd {
		public BuffPhosphorMark() {

		}

		public ITaskBuff GetTask() {
			return new TaskBuffPhosphorMarkAdd();
		}
	}
}
