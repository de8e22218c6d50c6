/*
 * Per-instance data paired with the icon behaviour; it holds no state.
 */
namespace Mechanicus.Dungeon.Data.Equipments
{
    public class EquipmentBehaviourIconData : EquipmentBehaviourData {
    }
}
