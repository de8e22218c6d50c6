/*
 * Behaviour returning fixed prices, 10 to buy and 5 to sell, for every equipment, with no setup
 * beyond the base.
 */
namespace Mechanicus.Dungeon.Data.Equipments
{
    public class EquipmentBehaviourPrice : EquipmentBehaviour<EquipmentBehaviourPriceData> {
        protected override void Initialize() {
            base.Initialize();
        }

        public int GetPriceBuy() {
            return 10;
        }
        
        public int GetPriceSell() {
            return 5;
        }
    }
}
