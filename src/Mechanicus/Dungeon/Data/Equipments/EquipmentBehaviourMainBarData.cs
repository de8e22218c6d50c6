/*
 * Per-instance data paired with the main bar behaviour; it holds no state.
 */
namespace Mechanicus.Dungeon.Data.Equipments
{
    public class EquipmentBehaviourMainBarData : EquipmentBehaviourData
    {

    }
}
