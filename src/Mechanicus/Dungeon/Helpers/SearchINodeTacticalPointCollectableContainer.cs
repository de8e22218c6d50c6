/*
 * Search container typed for INodeTacticalPointCollectable, adding nothing to the SearchContainer
 * base.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
	public class SearchINodeTacticalPointCollectableContainer : SearchContainer<INodeTacticalPointCollectable>
	{
	}
}
