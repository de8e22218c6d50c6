using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
    /// <summary>
    /// Typed SearchContainer for INodeContainer, with no members of its own.
    /// </summary>
    public class SearchINodeContainerContainer : SearchContainer<INodeContainer>
    {
    }
}
