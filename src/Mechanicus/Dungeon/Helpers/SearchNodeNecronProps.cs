/*
 * Searches necron prop nodes drawn from Search.NodeNecronProps. Check accepts every candidate, so
 * only constraints added by callers narrow the results.
 */
namespace Mechanicus.Dungeon.Helpers
{
    using Mechanicus.Dungeon.Entities;
    using Mechanicus.Dungeon.Config;
    using System.Collections.Generic;
	using System;

	public class SearchNodeNecronProps : Search<NodeNecronProps>
	{
		protected override IEnumerable<NodeNecronProps> GetObjects()
		{
			return Search.NodeNecronProps.GetAll();
		}

		protected override Boolean Check(NodeNecronProps obj)
		{
			return true;
        }
	}
}
