/*
 * Returns the servoskull nodes found by a SearchNodeServoskull run with no constraints added.
 * SearchNodeServoskullConstraints uses it to count followers.
 */
namespace Mechanicus.Dungeon.Helpers
{
    using Mechanicus.Dungeon.Entities;
    using System.Collections.Generic;

    public static class SearchNodeServoskullFactory
    {
        public static IList<NodeServoskull> GetAll()
        {
            SearchNodeServoskull search = new SearchNodeServoskull();
            search.Start();
            return search.GetResult();
        }
    }
}
