/*
 * Searches servoskull nodes drawn from Search.NodeServoskull. Check accepts every candidate, so
 * results are narrowed only by added constraints.
 */
namespace Mechanicus.Dungeon.Helpers
{
	using Mechanicus.Dungeon.Config;
	using Mechanicus.Dungeon.Entities;
	using System;
	using System.Collections.Generic;

	public class SearchNodeServoskull : Search<NodeServoskull>
	{
		protected override IEnumerable<NodeServoskull> GetObjects()
		{
			return Search.NodeServoskull.GetAll();
		}

		protected override Boolean Check(NodeServoskull obj)
		{
			return true;
		}
	}
}
