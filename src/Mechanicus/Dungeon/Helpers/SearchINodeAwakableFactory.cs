/*
 * Returns awakable nodes from the Search registry: a copied list of all of them, or search results
 * filtered to awake or not awake.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
    public static class SearchINodeAwakableFactory
    {
        public static IEnumerable<INodeAwakable> GetAll()
        {
            return new List<INodeAwakable>(Search.INodeAwakables.GetAll());
        }

        /// <summary>
        /// Here "active" means awake, per IsAwake, not the activity check in SearchAllConstraints.
        /// </summary>
        public static IList<INodeAwakable> GetAllActive()
        {
            var search = new SearchINodeAwakable();
            search.AddConstraint(SearchINodeAwakableConstraints.Awake);
            search.Start();
            return search.GetResult();
        }

        public static IList<INodeAwakable> GetAllNotActive()
        {
            var search = new SearchINodeAwakable();
            search.AddConstraint(SearchINodeAwakableConstraints.NotAwake);
            search.Start();
            return search.GetResult();
        }
    }
}
