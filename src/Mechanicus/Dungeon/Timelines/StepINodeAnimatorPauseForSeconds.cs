/*
 * Freezes each 3D model animator of a node by setting its speed to 0, counts the time in Update
 * until the duration is reached, and sets the speed back to 1 in End.
 */
using ZenveVik.Engine3D;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepINodeAnimatorPauseForSeconds : StepItem<INode>
	{
		private readonly float duration;

		private float timer;

		public StepINodeAnimatorPauseForSeconds(INode node, float duration) : base(node)
		{
			this.duration = duration;
		}

		public override void Start()
		{
			foreach(var renderer in item.Get().nodeRenderer.Gets<NodeRenderer3DModel>())
			{
				renderer.Animator.speed = 0f;
			}

			this.timer = 0f;
		}

		public override bool Update(float deltaTime)
		{
			timer += deltaTime;
			// Example: duration 0.5 with 0.2 s ticks reaches 0.2, 0.4 and 0.6, so the step
			// finishes on the third tick.
			return timer >= duration;
		}

		public override void End()
		{
			foreach(var renderer in item.Get().nodeRenderer.Gets<NodeRenderer3DModel>())
			{
				renderer.Animator.speed = 1f;
			}
		}

		public override string ToString()
		{
			return base.ToString() + " pausing for: " + this.duration;
		}
	}
}
