/*
 * Per-instance data paired with the owner player-buffable behaviour; it holds no state.
 */
namespace Mechanicus.Dungeon.Data.Equipments
{
    public class EquipmentBehaviourOwnerPlayerBuffableData : EquipmentBehaviourData {
	}
}
