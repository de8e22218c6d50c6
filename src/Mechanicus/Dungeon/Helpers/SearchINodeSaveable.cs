/*
 * Search over every INodeSaveable from INodeSaveables.GetAll. Check accepts every object, so this
 * type adds no filtering of its own.
 */
using System.Collections.Generic;
using static Mechanicus.Dungeon.Config.Search;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
	public class SearchINodeSaveable : Search<INodeSaveable>
	{
		protected override IEnumerable<INodeSaveable> GetObjects()
		{
			return INodeSaveables.GetAll();
		}

		protected override bool Check(INodeSaveable obj)
		{
			return true;
		}
	}
}
