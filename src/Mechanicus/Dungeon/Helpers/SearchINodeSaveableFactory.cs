/*
 * GetAll copies INodeSaveables.GetAll into a new List, so callers can add to or remove from the
 * result without changing the source.
 */
using System.Collections.Generic;
using static Mechanicus.Dungeon.Config.Search;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
	public static class SearchINodeSaveableFactory
	{
		public static ICollection<INodeSaveable> GetAll()
		{
			return new List<INodeSaveable>(INodeSaveables.GetAll());
		}
	}
}
