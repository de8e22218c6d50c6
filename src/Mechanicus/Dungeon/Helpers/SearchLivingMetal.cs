/*
 * Search over every LivingMetal from LivingMetals.GetAll. Check accepts every object, so this type
 * adds no filtering of its own.
 */
using System.Collections.Generic;
using static Mechanicus.Dungeon.Config.Search;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
	public class SearchLivingMetal : Search<LivingMetal>
	{
		protected override IEnumerable<LivingMetal> GetObjects()
		{
			return LivingMetals.GetAll();
		}

		protected override bool Check(LivingMetal obj)
		{
			return true;
		}
	}
}
