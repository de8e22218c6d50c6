/*
 * Search over the registered INodeBuffable objects; Check accepts every object, so filtering comes
 * from added constraints.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
    public class SearchINodeBuffable : Search<INodeBuffable>
    {
        protected override IEnumerable<INodeBuffable> GetObjects() => Search.INodeBuffables.GetAll();
        protected override bool Check(INodeBuffable obj) => true;
    }
}
