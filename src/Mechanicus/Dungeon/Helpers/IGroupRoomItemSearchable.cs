using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Helpers
{
    /// <summary>
    /// A room item held in the IRoomItems registry, so that it is activated and deactivated with the
    /// battle room even when it lies outside the battle object.
    /// </summary>
    public interface IGroupRoomItemSearchable : IRoomItem
    {
    }
}
