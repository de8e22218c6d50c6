/*
 * Runs the end-of-turn game effect for one buff on a node, passing both unchanged; this action
 * does no turn counting of its own and queues no steps.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
	public class ActionINodeBuffableEndTurn : ActionItem<INodeBuffable>
	{
		private readonly Buff buff;

		public ActionINodeBuffableEndTurn(INodeBuffable nodeBuffable, Buff buff)
			: base(nodeBuffable)
		{
			this.buff = buff;
		}

		public override void ManageGameEffects()
		{
			Apply(new GameEffectINodeBuffableEndTurn(item, buff));
		}

		public override void ManageSteps()
		{
		}
	}
}
