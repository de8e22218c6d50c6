/*
 * Marks behaviours that may go in an equipment's custom behaviour list.
 */
namespace Mechanicus.Dungeon.Data.Equipments
{
    public abstract class EquipmentBehaviourCustom<T> : EquipmentBehaviour<T>, IEquipmentBehaviourCustom where T : EquipmentBehaviourData
    {
    }
}
