/*
 * Builds one player's list of noospherable nodes. It sets up a SearchINodeNoospherable with the
 * SAME faction-relation constraint and the Active constraint, calls Start, and returns GetResult.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
	public static class SearchINodeNoospherableFactory
	{
		public static IList<INodeNoospherable> GetAllActive(Player player)
		{
			var search = new SearchINodeNoospherable(player);
			search.AddConstraint(Faction.RELATION_TYPE.SAME);
			search.AddConstraint(SearchINodeNoospherableConstraints.Active);
			search.Start();
			return search.GetResult();
		}
	}
}
