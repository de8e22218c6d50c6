/*
 * Adds one buff to the node's buff HUD when the step starts, then reports done at once.
 */
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.HUD;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepINodeBuffableAdd : StepINodeBuffable
	{
		private readonly Buff buff;

		public StepINodeBuffableAdd(INodeBuffable nodeBuffable, Buff buff) :
			base(nodeBuffable)
		{
			this.buff = buff;
		}

		public override void Start()
		{
			var hudInstance = nodeBuffable.Get().Hud.GetHud<HUDBuff>(0);
			// Nodes without a buff HUD in slot 0 are skipped silently, so this step adds no buff
			// to them.
			if (hudInstance == null)
			{
				return;
			}

			var nodeHud = nodeBuffable.Get().Hud.GetHud<HUDBuff>(0);
			nodeHud.Add(nodeBuffable, buff);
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
