/*
 * Activity predicate used as a constraint when searching noosphere nodes.
 */
namespace Mechanicus.Dungeon.Helpers
{
	using Dungeon.Entities;

	public static class SearchINodeNoospherableConstraints
	{
		public static bool Active(INodeNoospherable nodeNoospherable)
		{
			return nodeNoospherable.IsActive();
		}
	}
}
