/*
 * Behaviour holding the serialized stock capacity that consumable data reads when it initializes.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Equipments
{
    public class EquipmentBehaviourConsumable : EquipmentBehaviour<EquipmentBehaviourConsumableData> {
        [SerializeField]
        private int maxCapacity;
        
        public int GetMaxCapacity() {
            return maxCapacity;
        }
    }
}
