/*
 * Calls Disable on the barrier node when the step starts, then reports done on the first update.
 */
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepNodeBarrierDisable : StepItem<NodeBarrier>
	{
		public StepNodeBarrierDisable(NodeBarrier node) :
			base(node)
		{
		}

		public override void Start()
		{
			item.Disable();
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
