/*
 * Looks up flying platforms from the Search registry, either all of them, those needing activation
 * every turn, or the one whose grid nodes include a given grid node.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
    public static class SearchFlyingPlatformFactory
    {
        /// <summary>
        /// Copies the registry into a new list, so callers can enumerate it while platforms are
        /// added or removed.
        /// </summary>
        public static IEnumerable<FlyingPlatform> GetAll()
        {
            return new List<FlyingPlatform>(Search.FlyingPlatforms.GetAll());
        }

        /// <summary>
        /// Runs a search with only the activate-every-turn constraint and returns its result.
        /// </summary>
        public static IList<FlyingPlatform> GetAllNeedActivationEveryTurn()
        {
            var search = new SearchFlyingPlatform();
            search.AddConstraint(SearchFlyingPlatformConstraints.NeedActivationEveryTurn);
            search.Start();
            return search.GetResult();
        }

        /// <summary>
        /// Returns the first platform in GetAll order whose grid nodes contain gridNode, or null if
        /// none does.
        /// </summary>
        public static FlyingPlatform GetPlatform(ZenveVik.PathFinding.GridNode gridNode)
        {
            foreach (var flyingPlatform in GetAll())
            {
                if (flyingPlatform.data.gridNodes.Contains(gridNode))
                {
                    return flyingPlatform;
                }
            }

            return null;
        }
    }
}
