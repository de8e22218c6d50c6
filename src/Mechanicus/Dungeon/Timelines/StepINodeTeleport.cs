/*
 * Places a node's root at a destination instantly, with no tween and no pivot change, and reports
 * done on the first update.
 */
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepINodeTeleport : Step
	{
		private readonly INode node;
		private readonly Vector3 destination;

		public StepINodeTeleport(INode node, Vector3 destination)
		{
			this.node = node;
			this.destination = destination;
		}

		public override void Start()
		{
			node.Get().transform.position = destination;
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
