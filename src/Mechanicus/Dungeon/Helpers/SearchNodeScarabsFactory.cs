/*
 * Finds scarab groups that are both not dead and active. It adds two INodeDestroyable constraints
 * to a fresh SearchNodeScarabs, then runs Start and reads GetResult.
 */
namespace Mechanicus.Dungeon.Helpers
{
    using Mechanicus.Dungeon.Config;
    using Mechanicus.Dungeon.Entities;
    using System.Collections.Generic;
	using Data.Level;

	public static class SearchNodeScarabsFactory
	{
		public static IList<NodeScarabs> GetAllActiveAlive()
		{
			SearchNodeScarabs search = new SearchNodeScarabs();
			search.AddConstraint(SearchINodeDestroyableConstraints.NotDead);
			search.AddConstraint(SearchINodeDestroyableConstraints.Active);
			search.Start();
			return search.GetResult();
		}
    }
}
