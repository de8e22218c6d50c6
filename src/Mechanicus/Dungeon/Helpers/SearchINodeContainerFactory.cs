using System.Collections.Generic;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
    /// <summary>
    /// Returns a new list holding every registered INodeContainer, separate from the registry.
    /// </summary>
    public static class SearchINodeContainerFactory
    {
        public static ICollection<INodeContainer> GetAll()
        {
            return new List<INodeContainer>(Search.INodeContainers.GetAll());
        }
    }
}
