/*
 * Builds ready-made necron prop queries. Each call creates a fresh SearchNodeNecronProps, adds two
 * constraints, runs Start and reads GetResult. The constraints are added before Start so that they
 * apply to that run.
 */
namespace Mechanicus.Dungeon.Helpers
{
    using Mechanicus.Dungeon.Entities;
    using System.Collections.Generic;

    public static class SearchNodeNecronPropsFactory
    {
        public static IList<NodeNecronProps> GetAllScanned()
        {
            SearchNodeNecronProps search = new SearchNodeNecronProps();
			search.AddConstraint(SearchNodeNecronPropsConstraints.IsScanned);
			search.AddConstraint(SearchAllConstraints.NotDead);
            search.Start();
            return search.GetResult();
        }

        public static IList<NodeNecronProps> GetAllNotScanned()
        {
            SearchNodeNecronProps search = new SearchNodeNecronProps();
			// Same not-dead filter as GetAllScanned, with the scanned test inverted.
			search.AddConstraint(SearchNodeNecronPropsConstraints.NotScanned);
			search.AddConstraint(SearchAllConstraints.NotDead);
            search.Start();
            return search.GetResult();
        }
    }
}
