using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Entities
{
    /// <summary>
    /// A room item found both among the battle room's children and through the room item search,
    /// so a battle can ready, activate and deactivate it.
    /// </summary>
    public interface IGroupRoomItemSearchable : IRoomItem
    {
    }
}
