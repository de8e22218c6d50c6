/*
 * IsEnable reports a barrier wall's enabled state directly from its data.isEnable field.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
	public static class SearchNodeBarrierWallConstraints
	{
		public static bool IsEnable(NodeBarrierWall NodeBarrierWall)
		{
			return NodeBarrierWall.data.isEnable;
		}
	}
}
