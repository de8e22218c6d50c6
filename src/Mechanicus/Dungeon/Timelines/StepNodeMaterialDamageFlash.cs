/*
 * Plays the damage flash on the node's material model renderer when the step starts, then reports
 * done immediately.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepNodeMaterialDamageFlash : StepItem<Node>
	{
		public StepNodeMaterialDamageFlash(Node node) :
			base(node)
		{
		}

		public override void Start()
		{
			// A missing node, renderer or material model renderer skips the flash silently.
			if (item == null || item.nodeRenderer == null)
			{
				return;
			}

			var nodeRenderer = item.nodeRenderer.Get<NodeRendererMaterialModel>();
			if (nodeRenderer == null)
			{
				return;
			}

			nodeRenderer.DamageFlash();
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
