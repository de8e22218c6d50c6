/*
 * Search over room items of type IGroupRoomItemSearchable from IRoomItems.GetAll. Check accepts
 * every object, so this type filters nothing itself.
 */
using System.Collections.Generic;
using static Mechanicus.Dungeon.Config.Search;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
	public class SearchIRoomItem : Search<IGroupRoomItemSearchable>
	{
		protected override IEnumerable<IGroupRoomItemSearchable> GetObjects()
		{
			return IRoomItems.GetAll();
		}

		protected override bool Check(IGroupRoomItemSearchable obj)
		{
			return true;
		}
	}
}
