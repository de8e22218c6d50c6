/*
 * Runtime stock of a consumable. Initialize refills it from the paired behaviour's capacity, so a
 * capacity of 3 gives itemsInStock 3.
 */
namespace Mechanicus.Dungeon.Data.Equipments
{
    public class EquipmentBehaviourConsumableData : EquipmentBehaviourData {
        public int itemsInStock;
        
        protected override void Initialize() {
            base.Initialize();
            itemsInStock = GetConsumableMaxCapacity();
        }

        public int GetConsumableMaxCapacity() {
            return GetBehaviour<EquipmentBehaviourConsumable>().GetMaxCapacity();
        }
    }
}
