/*
 * Per-instance data paired with the owner attribute-modifier behaviour; it holds no state.
 */
namespace Mechanicus.Dungeon.Data.Equipments
{
    public class EquipmentBehaviourOwnerAttributeModifierData : EquipmentBehaviourData
    {

    }
}
