/*
 * Per-instance data paired with the owner buffable behaviour; it holds no state.
 */
namespace Mechanicus.Dungeon.Data.Equipments
{
    public class EquipmentBehaviourOwnerBuffableData : EquipmentBehaviourData {
	}
}
