/*
 * Factory queries over tactical-point collectables. The parameterless lists each run a
 * SearchINodeTacticalPointCollectable with one constraint: collectable, active props, or inactive
 * props. The hacker overload instead builds a TargetTacticalPointCollectableSearch from the hacker
 * and its target researcher. It takes that search's targets, optionally from a given origin grid
 * node, and keeps only those that can still be collected.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using static Mechanicus.Dungeon.Config.Search;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
	public static class SearchINodeTacticalPointCollectableFactory
	{
		public static IList<INodeTacticalPointCollectable> GetAll()
		{
			return new List<INodeTacticalPointCollectable>(INodeTacticalPointCollectables.GetAll());
		}

		public static IList<INodeTacticalPointCollectable> GetAllCollectable()
		{
			var search = new SearchINodeTacticalPointCollectable();
			search.AddConstraint(SearchINodeTacticalPointCollectableConstraints.CanBeCollected);
			search.Start();
			var result = search.GetResult();

			return result;
		}

		public static IList<INodeTacticalPointCollectable> GetAllCollectable([NotNull] INodeHacker nodeHacker, ZenveVik.PathFinding.GridNode origin = null)
		{
			var ret = new List<INodeTacticalPointCollectable>();
			// A hacker failing SearchINodeHackerConstraints.CanCollect gets an empty list, and no
			// target search is built.
			if(!SearchINodeHackerConstraints.CanCollect(nodeHacker))
				return ret;

			var researcher = nodeHacker.GetTargetResearcher();
			var targetSearch = new TargetTacticalPointCollectableSearch(nodeHacker, researcher);
			// SetOrigin is called only when an origin is passed; otherwise the search is left as
			// constructed.
			if (origin != null)
			{
				targetSearch.SetOrigin(origin);
			}
			// GetTargets is read only after SearchTarget has run on this search.
			targetSearch.SearchTarget(false);
			var targets = targetSearch.GetTargets();

			foreach(var targetInfo in targets)
			{
				// Each target is checked again with CanBeCollected. An inactive collectable, or
				// one that refuses collection, is dropped even if the search returned it.
				if(!SearchINodeTacticalPointCollectableConstraints.CanBeCollected(targetInfo.GetTarget())) continue;
				ret.Add(targetInfo.GetTarget());
			}

			return ret;
		}

		public static IList<INodeTacticalPointCollectable> GetAllProps()
		{
			var search = new SearchINodeTacticalPointCollectable();
			search.AddConstraint(SearchINodeTacticalPointCollectableConstraints.IsProps);
			search.Start();
			return search.GetResult();
		}

		public static IList<INodeTacticalPointCollectable> GetAllDeactiveProps()
		{
			var search = new SearchINodeTacticalPointCollectable();
			search.AddConstraint(SearchINodeTacticalPointCollectableConstraints.IsDeactiveProps);
			search.Start();
			return search.GetResult();
		}
	}
}
