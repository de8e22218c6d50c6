/*
 * Range and collect checks for hacking units. The two range helpers run the same target search
 * from the hacker's position with the hacker's own researcher; one returns the grid nodes reached
 * and the other returns the targets found.
 */
namespace Mechanicus.Dungeon.Helpers
{
	using JetBrains.Annotations;

	using System.Collections.Generic;
	using Dungeon.Entities;
	using ZenveVik.PathFinding;

	public static class SearchINodeHackerConstraints
	{
		[NotNull]
		public static HashSet<GridNode> GetNoosphereRange(INodeHacker nodeHacker)
		{
			// A set, so a grid node reported more than once appears only once in the result.
			HashSet<GridNode> gridNodes = new HashSet<GridNode>();
			ITargetResearcher targetResearcher = nodeHacker.GetTargetResearcher();
			TargetDestroyableSearch targetDestroyableSearch = new TargetDestroyableSearch(nodeHacker, targetResearcher);
			targetDestroyableSearch.SetOrigin(nodeHacker);
			targetDestroyableSearch.SearchTarget(true);
			gridNodes.UnionWith(targetDestroyableSearch.GetNodes());
			return gridNodes;
		}

		public static List<TargetDestroyableInfo> GetNoosphereRangeTargets(INodeHacker nodeHacker)
		{
			ITargetResearcher targetResearcher = nodeHacker.GetTargetResearcher();
			TargetDestroyableSearch targetDestroyableSearch = new TargetDestroyableSearch(nodeHacker, targetResearcher);
			targetDestroyableSearch.SetOrigin(nodeHacker);
			targetDestroyableSearch.SearchTarget(true);
			return targetDestroyableSearch.GetTargets();
		}

		public static bool CanCollect(INodeHacker nodeHacker)
		{
			if (!nodeHacker.CanCollect())
			{
				return false;
			}

			// For example, with a limit of 2 per turn, a hacker that has already collected twice
			// is refused. This count is checked only after the general CanCollect flag passes.
			if (nodeHacker.GetNbCollect() >= nodeHacker.GetMaxCollectPerTurn())
			{
				return false;
			}

			return true;
		}
	}
}
