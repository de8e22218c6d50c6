/*
 * Returns the spawn areas that are not for reinforcement, by running an IAreaSpawn search with the
 * IsForSpawn constraint.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
    public static class SearchIAreaSpawnFactory
    {
        public static IEnumerable<IAreaSpawn> GetAll()
        {
            var search = new SearchIAreaSpawn();
            search.AddConstraint(SearchIAreaSpawnConstraints.IsForSpawn);
            search.Start();
            return search.GetResult();
        }
    }
}
