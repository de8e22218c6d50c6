/*
 * Search over every INodeTacticalPointCollectable from INodeTacticalPointCollectables.GetAll.
 * Check accepts every object, so any filtering comes from constraints added to the search.
 */
using System.Collections.Generic;
using static Mechanicus.Dungeon.Config.Search;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
	public class SearchINodeTacticalPointCollectable : Search<INodeTacticalPointCollectable>
	{
		protected override IEnumerable<INodeTacticalPointCollectable> GetObjects()
		{
			return INodeTacticalPointCollectables.GetAll();
		}

		protected override bool Check(INodeTacticalPointCollectable obj)
		{
			return true;
		}
	}
}
