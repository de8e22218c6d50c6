/*
 * Player buff holding an energetic armor amount in armorEnergical. Its add and remove trigger
 * tasks are what apply and undo the change.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Attributes;

namespace Mechanicus.Dungeon.Data.Buffs
{
    public class BuffPlayerUpdateArmorEnergeticMax : BuffPlayer, IBuffTriggerAdd, IBuffTriggerRemove {
        public int armorEnergical;
        
        /// <summary>
        /// Copies armorEnergical so the clone carries the same amount.
        /// </summary>
        public override object Clone() {
            BuffPlayerUpdateArmorEnergeticMax clone = (BuffPlayerUpdateArmorEnergeticMax)base.Clone();
            clone.armorEnergical = armorEnergical;
            return clone;
        }
        
        ITaskBuff IBuffTriggerAdd.GetTask() {
            return new TaskBuffPlayerUpdateArmorEnergeticAdd();
        }

        ITaskBuff IBuffTriggerRemove.GetTask() {
            return new TaskBuffPlayerUpdateArmorEnergeticRemove();
        }
    }
}
