/*
 * A buff carrying an energy-armor amount, with paired tasks returned on add and remove.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;

namespace Mechanicus.Dungeon.Data.Buffs {
	public class BuffUpdateArmorEnergicalMax : Buff, IBuffTriggerAdd, IBuffTriggerRemove {
		public int armorEnergical;
		
		public BuffUpdateArmorEnergicalMax() {

		}

		public override object Clone() {
			var buff = (BuffUpdateArmorEnergicalMax) base.Clone();

			buff.armorEnergical = armorEnergical;

			return buff;
		}

		/// <summary>
		/// Add and remove supply the two paired tasks that act on armorEnergical.
		/// </summary>
		ITaskBuff IBuffTriggerAdd.GetTask() {
			return new TaskBuffUpdateArmorEnergeticAdd();
		}

		ITaskBuff IBuffTriggerRemove.GetTask() {
			return new TaskBuffUpdateArmorEnergeticRemove();
		}
	}
}
