/*
 * Search over every NodeBarrier from NodeBarriers.GetAll. Check accepts every object, so this type
 * adds no filtering of its own.
 */
using System.Collections.Generic;
using static Mechanicus.Dungeon.Config.Search;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
	public class SearchNodeBarrier : Search<NodeBarrier>
	{
		protected override IEnumerable<NodeBarrier> GetObjects()
		{
			return NodeBarriers.GetAll();
		}

		protected override bool Check(NodeBarrier obj)
		{
			return true;
		}
	}
}
