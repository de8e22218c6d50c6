/*
 * A single-instance buff whose add trigger supplies TaskBuffTeslaMovementAdd.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;

namespace Mechanicus.Dungeon.Data.Buffs {
	public class BuffTeslaMovement : Buff, IBuffSingleton, IBuffTriggerAdd {
		public BuffTeslaMovement() {

		}

		public ITaskBuff GetTask() {
			return new TaskBuffTeslaMovementAdd();
		}
	}
}
