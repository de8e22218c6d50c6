/*
 * GetAll returns whatever NodeBarriers.GetAll returns, without wrapping it in a new List.
 */
using System.Collections.Generic;
using static Mechanicus.Dungeon.Config.Search;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
	public static class SearchNodeBarrierFactory
	{
		public static IEnumerable<NodeBarrier> GetAll()
		{
			return NodeBarriers.GetAll();
		}
	}
}
