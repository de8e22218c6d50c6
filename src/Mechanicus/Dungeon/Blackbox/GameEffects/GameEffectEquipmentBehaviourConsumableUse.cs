/*
 * Takes the captured number of items out of a consumable equipment's stock.
 */
using Mechanicus.Dungeon.Data.Equipments;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectEquipmentBehaviourConsumableUse : GameEffectIEquipmentBehaviour<EquipmentBehaviourConsumable>
    {
        private int items;

        public GameEffectEquipmentBehaviourConsumableUse(IEquipment equipment, EquipmentBehaviourConsumable behaviour, int items) : base(equipment, behaviour)
        {
            this.items = items;
        }

        public override void Apply()
        {
            // Stock drops by the used count and is clamped between zero and the max capacity:
            // stock 2 with 3 used gives -1, which is clamped to 0.
            GetData<EquipmentBehaviourConsumableData>().itemsInStock = Mathf.Clamp(GetData<EquipmentBehaviourConsumableData>().itemsInStock - items, 0, GetData<EquipmentBehaviourConsumableData>().GetConsumableMaxCapacity());
        }
    }
}
