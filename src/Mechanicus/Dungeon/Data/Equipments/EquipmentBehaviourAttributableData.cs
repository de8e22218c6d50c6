/*
 * Per-instance data paired with the attributable behaviour; it adds no state.
 */
namespace Mechanicus.Dungeon.Data.Equipments
{
    public class EquipmentBehaviourAttributableData : EquipmentBehaviourData
    {

    }
}
