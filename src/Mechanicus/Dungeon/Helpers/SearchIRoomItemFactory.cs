/*
 * GetAll copies IRoomItems.GetAll into a new List, so the result is a snapshot taken when the
 * method is called.
 */
using System.Collections.Generic;
using static Mechanicus.Dungeon.Config.Search;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
	public static class SearchIRoomItemFactory
	{
		public static IEnumerable<IGroupRoomItemSearchable> GetAll()
		{
			return new List<IGroupRoomItemSearchable>(IRoomItems.GetAll());
		}
	}
}
