/*
 * Removes a canticle from the battle data through one game effect; unlike the add action it queues
 * no UI step, so any active-canticle display is not hidden here.
 */
using Mechanicus.Data.Canticles;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Level.Battles;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
	public class ActionBattleCanticleRemove : ActionItem<BattleData>
	{
		private Canticle canticle;

		public ActionBattleCanticleRemove(BattleData battleData, Canticle canticle)
			: base(battleData)
		{
			this.canticle = canticle;
		}

		public override void ManageGameEffects()
		{
			Apply(new GameEffectBattleCanticleRemove(item, canticle));
		}

		public override void ManageSteps()
		{
		}
	}
}
