/*
 * Runtime spirit level, reset to zero on initialization and compared against the behaviour's
 * capacity.
 */
namespace Mechanicus.Dungeon.Data.Equipments
{
    public class EquipmentBehaviourMachineSpiritData : EquipmentBehaviourData {
        public int spiritLevel;

        protected override void Initialize() {
            base.Initialize();
            spiritLevel = 0;
        }

        /// <summary>
        /// With no paired behaviour the capacity is int.MaxValue, so IsAngry stays false unless the
        /// level reaches that value.
        /// </summary>
        public int GetMaxCapacity() {
            EquipmentBehaviourMachineSpirit behaviour = GetBehaviour<EquipmentBehaviourMachineSpirit>();
            if (behaviour == null) {
                return int.MaxValue;
            }
            return behaviour.GetMaxCapacity();
        }

        /// <summary>
        /// Only an exact match counts: with capacity 3, level 3 is angry.
        /// </summary>
        public bool IsAngry() {
            return spiritLevel == GetMaxCapacity();
        }
    }
}
