/*
 * A single-instance buff whose add trigger builds TaskBuffNoMachineSpiritAdd typed on this class.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;

namespace Mechanicus.Dungeon.Data.Buffs {
	public class BuffNoMachineSpirit : Buff, IBuffSingleton, IBuffTriggerAdd {
		public BuffNoMachineSpirit() {

		}

		public ITaskBuff GetTask() {
			return new TaskBuffNoMachineSpiritAdd<BuffNoMachineSpirit>();
		}
	}
}
