using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
    /// <summary>
    /// Typed SearchContainer for INodeBuffable, with no members of its own.
    /// </summary>
    public class SearchINodeBuffableContainer : SearchContainer<INodeBuffable>
    {
    }
}
