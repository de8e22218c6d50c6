/*
 * Container of interactive nodes, with no behaviour beyond the generic search container.
 */
namespace Mechanicus.Dungeon.Helpers
{
	using Dungeon.Entities;

	public class SearchINodeInteractiveContainer : SearchContainer<INodeInteractive>
	{
		public SearchINodeInteractiveContainer() : base()
		{
		}
	}
}
