/*
 * Search over every IPlatform from IPlatforms.GetAll. Check accepts every object, so this type
 * filters nothing itself.
 */
using System.Collections.Generic;
using static Mechanicus.Dungeon.Config.Search;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
	public class SearchIPlatform : Search<IPlatform>
	{
		protected override IEnumerable<IPlatform> GetObjects()
		{
			return IPlatforms.GetAll();
		}

		protected override bool Check(IPlatform obj)
		{
			return true;
		}
	}
}
