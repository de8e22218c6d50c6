/*
 * Sets the battle data's canticleChoose flag to the value captured at construction when Apply
 * runs, overwriting the previous value.
 */
using Mechanicus.Dungeon.Data.Level.Battles;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
	public class GameEffectBattleCanticleChooseSet : GameEffectItem<BattleData>
	{
		private readonly bool canticleChoose;

		public GameEffectBattleCanticleChooseSet(BattleData battleData, bool canticleChoose) : base(battleData)
		{
			this.canticleChoose = canticleChoose;
		}

		public override void Apply()
		{
			item.canticleChoose = canticleChoose;
		}
	}
}
