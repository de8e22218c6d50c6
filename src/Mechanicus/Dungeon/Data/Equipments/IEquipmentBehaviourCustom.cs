namespace Mechanicus.Dungeon.Data.Equipments
{
    /// <summary>
    /// An equipment behaviour placed in the item's custom list rather than in a fixed slot.
    /// </summary>
    public interface IEquipmentBehaviourCustom : IEquipmentBehaviour
    {
    }
}
