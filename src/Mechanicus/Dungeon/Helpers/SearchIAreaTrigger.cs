/*
 * Search over the registered IAreaTrigger objects; Check accepts every object, so filtering comes
 * from added constraints.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
    public class SearchIAreaTrigger : Search<IAreaTrigger>
    {
        protected override IEnumerable<IAreaTrigger> GetObjects() => Search.IAreaTriggers.GetAll();
        protected override bool Check(IAreaTrigger obj) => true;
    }
}
