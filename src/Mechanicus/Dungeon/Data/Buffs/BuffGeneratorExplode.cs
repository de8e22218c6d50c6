/*
 * A data-free buff whose add trigger hands out a fresh TaskBuffGeneratorExplodeAdd.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;

namespace Mechanicus.Dungeon.Data.Buffs {
	public class BuffGeneratorExplode : Buff, IBuffTriggerAdd {
		public BuffGeneratorExplode() {

		}

		ITaskBuff IBuffTriggerAdd.GetTask() {
			return new TaskBuffGeneratorExplodeAdd();
		}
	}
}
