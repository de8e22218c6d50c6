/*
 * Per-instance data paired with the price behaviour; it holds no state.
 */
namespace Mechanicus.Dungeon.Data.Equipments
{
    public class EquipmentBehaviourPriceData : EquipmentBehaviourData { }
}
