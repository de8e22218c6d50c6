/*
 * Re-enables the node renderer's colliders that sit on an obstacle layer, undoing the disable
 * step. Colliders on other layers keep their state, and the step completes immediately.
 */
using ZenveVik.Engine3D;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepINodeObstacleEnable : StepItem<INode>
	{
		public StepINodeObstacleEnable(INode node) :
			base(node)
		{
		}

		public override void Start()
		{
			var nodeRendererColliders = this.item.GetNodeRenderer().Gets<NodeRenderer3DCollider>();
			foreach (var nodeRendererCollider in nodeRendererColliders) 
			{
				// Uses the same layer filter as the disable step.
				if (Engine3DLayer.LayerIsObstacle(nodeRendererCollider.gameObject.layer) == false)
				{
					continue;
				}

				nodeRendererCollider.enabled = true;
			}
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
