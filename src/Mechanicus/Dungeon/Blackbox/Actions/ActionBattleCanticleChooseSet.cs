/*
 * Sets the battle's canticle-choice flag to the given value through one game effect; true and
 * false take the same path, and no UI steps are queued.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Level.Battles;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
	public class ActionBattleCanticleChooseSet : ActionItem<BattleData>
	{
		private bool value;

		public ActionBattleCanticleChooseSet(BattleData battleData, bool value)
			: base(battleData)
		{
			this.value = value;
		}

		public override void ManageGameEffects()
		{
			Apply(new GameEffectBattleCanticleChooseSet(item, value));
		}

		public override void ManageSteps()
		{
		}
	}
}
