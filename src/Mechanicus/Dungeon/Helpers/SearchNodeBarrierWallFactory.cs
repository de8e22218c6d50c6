/*
 * Returns Search.NodeBarrierWalls.GetAll() as is, with no filtering or copying, for callers
 * needing barrier walls.
 */
namespace Mechanicus.Dungeon.Helpers
{
	using Mechanicus.Dungeon.Config;
	using Mechanicus.Dungeon.Entities;
	using System.Collections.Generic;

	public static class SearchNodeBarrierWallFactory
	{
		public static IEnumerable<NodeBarrierWall> GetAll()
		{
			return Search.NodeBarrierWalls.GetAll();
		}
	}
}
