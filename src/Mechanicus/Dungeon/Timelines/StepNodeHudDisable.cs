/*
 * Calls Disable on the node's HUD once at start, then reports done on the first update.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepNodeHudDisable : StepItem<Node>
	{
		public StepNodeHudDisable(Node node) :
			base(node)
		{
		}

		public override void Start()
		{
			item.Hud.Disable();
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
