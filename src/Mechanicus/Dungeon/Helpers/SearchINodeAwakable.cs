/*
 * Search over the registered INodeAwakable objects; Check accepts every object, so filtering comes
 * from added constraints.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
    public class SearchINodeAwakable : Search<INodeAwakable>
    {
        protected override IEnumerable<INodeAwakable> GetObjects() => Search.INodeAwakables.GetAll();
        protected override bool Check(INodeAwakable obj) => true;
    }
}
