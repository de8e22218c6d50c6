/*
 * Calls Enable on the barrier wall node when the step starts, then reports done on the first
 * update.
 */
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepNodeBarrierWallEnable : StepItem<NodeBarrierWall>
	{
		public StepNodeBarrierWallEnable(NodeBarrierWall node) :
			base(node)
		{
		}

		public override void Start()
		{
			item.Enable();
		}

		public override bool Update(float deltaTime)
		{
			return (true);
		}

		public override void End()
		{
		}
	}
}
