/*
 * Tells the node's buff HUD to refresh its display when the step starts, and reports done on the
 * first update.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.HUD;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepINodeBuffableRefresh : StepINodeBuffable
	{
		public StepINodeBuffableRefresh(INodeBuffable nodeBuffable) :
			base(nodeBuffable)
		{
		}

		public override void Start()
		{
			var hudInstance = nodeBuffable.Get().Hud.GetHud<HUDBuff>(0);
			// No buff HUD in slot 0 makes the step a no-op.
			if (hudInstance == null)
			{
				return;
			}

			var nodeHud = nodeBuffable.Get().Hud.GetHud<HUDBuff>(0);
			nodeHud.Refresh();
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
