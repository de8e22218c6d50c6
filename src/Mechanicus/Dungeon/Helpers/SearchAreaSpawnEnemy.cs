/*
 * Search over the registered AreaSpawnEnemy objects; Check accepts every object, so any filtering
 * comes from added constraints.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
    public class SearchAreaSpawnEnemy : Search<AreaSpawnEnemy>
    {
        protected override IEnumerable<AreaSpawnEnemy> GetObjects() => Search.AreaSpawnEnemies.GetAll();
        protected override bool Check(AreaSpawnEnemy obj) => true;
    }
}
