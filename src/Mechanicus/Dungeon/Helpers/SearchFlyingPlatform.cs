/*
 * Search over the registered FlyingPlatform objects; Check accepts every object, so filtering
 * comes from added constraints.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
    public class SearchFlyingPlatform : Search<FlyingPlatform>
    {
        protected override IEnumerable<FlyingPlatform> GetObjects() => Search.FlyingPlatforms.GetAll();
        protected override bool Check(FlyingPlatform obj) => true;
    }
}
