/*
 * Applies a buff's use effect on its node, passing both unchanged; no modifiers or skills are
 * touched here, and no steps are queued.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
	public class ActionINodeBuffableUse : ActionItem<INodeBuffable>
	{
		private readonly Buff buff;

		public ActionINodeBuffableUse(INodeBuffable nodeBuffable, Buff buff)
			: base(nodeBuffable)
		{
			this.buff = buff;
		}

		public override void ManageGameEffects()
		{
			Apply(new GameEffectINodeBuffableUse(item, buff));
		}

		public override void ManageSteps()
		{
		}
	}
}
