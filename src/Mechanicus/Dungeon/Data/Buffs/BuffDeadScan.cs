/*
 * A single-instance buff with no data. Its hit trigger produces a new TaskBuffDeadScanHit, and
 * Clone adds nothing to the base copy.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;

namespace Mechanicus.Dungeon.Data.Buffs {
	public class BuffDeadScan : Buff, IBuffSingleton, IBuffTriggerHit {
		public BuffDeadScan() {

		}

		public override object Clone() {
			var buff = (BuffDeadScan) base.Clone();

			return buff;
		}

		ITaskBuffHit IBuffTriggerHit.GetTask() {
			return new TaskBuffDeadScanHit();
		}
	}
}
