/*
 * IsEnable reports a barrier's enabled state directly from its data.isEnable field.
 */
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Helpers
{
	public static class SearchNodeBarrierConstraints
	{
		public static bool IsEnable(NodeBarrier nodeBarrier)
		{
			return nodeBarrier.data.isEnable;
		}
	}
}
