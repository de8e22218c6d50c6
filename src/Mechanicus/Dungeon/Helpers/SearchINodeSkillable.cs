/*
 * Search over every INodeSkillable from INodeSkillables.GetAll. Check accepts every object, so
 * this type adds no filtering of its own.
 */
using System.Collections.Generic;
using static Mechanicus.Dungeon.Config.Search;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
	public class SearchINodeSkillable : Search<INodeSkillable>
	{
		protected override IEnumerable<INodeSkillable> GetObjects()
		{
			return INodeSkillables.GetAll();
		}

		protected override bool Check(INodeSkillable obj)
		{
			return true;
		}
	}
}
