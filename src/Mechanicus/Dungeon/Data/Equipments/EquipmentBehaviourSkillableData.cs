/*
 * Per-instance data paired with the skillable behaviour; it holds no state.
 */
namespace Mechanicus.Dungeon.Data.Equipments
{
    public class EquipmentBehaviourSkillableData: EquipmentBehaviourData {
	}
}
