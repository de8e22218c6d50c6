using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
    /// <summary>
    /// Typed SearchContainer for INodeAwakable, with no members of its own.
    /// </summary>
    public class SearchINodeAwakableContainer : SearchContainer<INodeAwakable>
    {
    }
}
