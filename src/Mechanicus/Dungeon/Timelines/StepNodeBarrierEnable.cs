/*
 * Calls Enable on the barrier node when the step starts, then reports done on the first update.
 */
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepNodeBarrierEnable : StepItem<NodeBarrier>
	{
		public StepNodeBarrierEnable(NodeBarrier node) :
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
