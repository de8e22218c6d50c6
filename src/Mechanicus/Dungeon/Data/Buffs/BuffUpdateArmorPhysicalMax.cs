/*
 * A buff carrying a physical-armor amount in armorMelee, with paired tasks returned on add and
 * remove.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;

namespace Mechanicus.Dungeon.Data.Buffs {
	public class BuffUpdateArmorPhysicalMax : Buff, IBuffTriggerAdd, IBuffTriggerRemove {
		public int armorMelee;
		
		public BuffUpdateArmorPhysicalMax() {

		}

		public override object Clone() {
			var buff = (BuffUpdateArmorPhysicalMax) base.Clone();

			buff.armorMelee = armorMelee;

			return buff;
		}

		/// <summary>
		/// Add and remove supply the two paired tasks that act on armorMelee.
		/// </summary>
		ITaskBuff IBuffTriggerAdd.GetTask() {
			return new TaskBuffUpdateArmorPhysicalAdd();
		}

		ITaskBuff IBuffTriggerRemove.GetTask() {
			return new TaskBuffUpdateArmorPhysicalRemove();
		}
	}
}
