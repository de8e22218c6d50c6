/*
 * Search container typed for NodeBarrier, adding nothing to the SearchContainer base.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
	public class SearchNodeBarrierContainer : SearchContainer<NodeBarrier>
	{
	}
}
