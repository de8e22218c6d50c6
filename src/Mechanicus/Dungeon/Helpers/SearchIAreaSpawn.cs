/*
 * Search over the registered IAreaSpawn objects; Check accepts every object, so filtering comes
 * from added constraints.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
    public class SearchIAreaSpawn : Search<IAreaSpawn>
    {
        protected override IEnumerable<IAreaSpawn> GetObjects() => Search.IAreaSpawns.GetAll();
        protected override bool Check(IAreaSpawn obj) => true;
    }
}
