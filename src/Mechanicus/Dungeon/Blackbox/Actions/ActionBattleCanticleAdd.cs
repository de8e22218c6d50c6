/*
 * Adds a canticle to the battle data through one game effect, and queues a UI step showing it as
 * active only when the canticle's ShowInUI flag is set.
 */
using Mechanicus.Data.Canticles;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Level.Battles;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
	public class ActionBattleCanticleAdd : ActionItem<BattleData>
	{
		private Canticle canticle;

		public ActionBattleCanticleAdd(BattleData battleData, Canticle canticle)
			: base(battleData)
		{
			this.canticle = canticle;
		}

		public override void ManageGameEffects()
		{
			Apply(new GameEffectBattleCanticleAdd(item, canticle));
		}

		public override void ManageSteps()
		{
			if (canticle.ShowInUI)
			{
				AppendStep(new StepUICanticleActiveShow(canticle));
			}
		}
	}
}
