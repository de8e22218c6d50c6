/*
 * Search over every NodeBarrierWall from NodeBarrierWalls.GetAll. Check accepts every object, so
 * this type adds no filtering of its own.
 */
using System.Collections.Generic;
using static Mechanicus.Dungeon.Config.Search;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
	public class SearchNodeBarrierWall : Search<NodeBarrierWall>
	{
		protected override IEnumerable<NodeBarrierWall> GetObjects()
		{
			return NodeBarrierWalls.GetAll();
		}

		protected override bool Check(NodeBarrierWall obj)
		{
			return true;
		}
	}
}
