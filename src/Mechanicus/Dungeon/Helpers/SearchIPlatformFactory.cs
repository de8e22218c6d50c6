/*
 * GetAll is an iterator over IPlatforms.GetAll. Nothing is copied, and the platforms are read only
 * as the caller enumerates.
 */
using System.Collections.Generic;
using static Mechanicus.Dungeon.Config.Search;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
	public static class SearchIPlatformFactory
	{
		public static IEnumerable<IPlatform> GetAll()
		{
			foreach (var platform in IPlatforms.GetAll())
			{
				yield return platform;
			}
		}
	}
}
