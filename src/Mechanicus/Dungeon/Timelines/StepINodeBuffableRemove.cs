/*
 * Removes one buff from the node's buff HUD on start, the counterpart of the add step, and reports
 * done at once.
 */
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.HUD;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepINodeBuffableRemove : StepINodeBuffable
	{
		private readonly Buff buff;

		public StepINodeBuffableRemove(INodeBuffable nodeBuffable, Buff buff) :
			base(nodeBuffable)
		{
			this.buff = buff;
		}

		public override void Start()
		{
			var hudInstance = nodeBuffable.Get().Hud.GetHud<HUDBuff>(0);
			// Without a buff HUD in slot 0, nothing is removed and the step still completes.
			if (hudInstance == null)
			{
				return;
			}

			var nodeHud = nodeBuffable.Get().Hud.GetHud<HUDBuff>(0);
			nodeHud.Remove(buff);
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
