/*
 * Search over every Node from Nodes.GetAll. Check accepts every object, so this type filters
 * nothing itself.
 */
using System.Collections.Generic;
using static Mechanicus.Dungeon.Config.Search;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
	public class SearchNode : Search<Node>
	{
		protected override IEnumerable<Node> GetObjects()
		{
			return Nodes.GetAll();
		}

		protected override bool Check(Node obj)
		{
			return true;
		}
	}
}
