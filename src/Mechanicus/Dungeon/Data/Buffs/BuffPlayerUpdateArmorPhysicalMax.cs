/*
 * Player buff holding a physical armor amount in armorPhysical. Its add and remove trigger tasks
 * are what apply and undo the change.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Attributes;

namespace Mechanicus.Dungeon.Data.Buffs
{
    public class BuffPlayerUpdateArmorPhysicalMax : BuffPlayer, IBuffTriggerAdd, IBuffTriggerRemove {
        public int armorPhysical;
        
        /// <summary>
        /// Copies armorPhysical so the clone carries the same amount.
        /// </summary>
        public override object Clone() {
            BuffPlayerUpdateArmorPhysicalMax clone = (BuffPlayerUpdateArmorPhysicalMax)base.Clone();
            clone.armorPhysical = armorPhysical;
            return clone;
        }
        
        ITaskBuff IBuffTriggerAdd.GetTask() {
            return new TaskBuffPlayerUpdateArmorPhysicalAdd();
        }

        ITaskBuff IBuffTriggerRemove.GetTask() {
            return new TaskBuffPlayerUpdateArmorPhysicalRemove();
        }
    }
}
