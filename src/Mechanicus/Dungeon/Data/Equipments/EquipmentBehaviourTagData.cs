/*
 * Empty data type that EquipmentBehaviourTag names as its per-instance data.
 */
namespace Mechanicus.Dungeon.Data.Equipments
{
    public class EquipmentBehaviourTagData : EquipmentBehaviourData
    {
    }
}
