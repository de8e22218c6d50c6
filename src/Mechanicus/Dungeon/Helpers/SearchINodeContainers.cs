using System.Collections.Generic;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
    /// <summary>
    /// Search over the registered INodeContainer objects; Check accepts every object, so filtering
    /// comes from added constraints.
    /// </summary>
    public class SearchINodeContainers : Search<INodeContainer>
    {
        protected override IEnumerable<INodeContainer> GetObjects() => Search.INodeContainers.GetAll();
        protected override bool Check(INodeContainer obj) => true;
    }
}
