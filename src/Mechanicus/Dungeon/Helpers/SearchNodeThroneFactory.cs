/*
 * Copies the thrones from Search.NodeThrones into a new List, so adding or removing items does not
 * touch the source.
 */
namespace Mechanicus.Dungeon.Helpers
{
    using Mechanicus.Dungeon.Config;
    using Mechanicus.Dungeon.Entities;
    using System.Collections.Generic;

	public static class SearchNodeThroneFactory
	{
		public static ICollection<NodeThrone> GetAll()
		{
			return new List<NodeThrone>(Search.NodeThrones.GetAll());
		}
	}
}
