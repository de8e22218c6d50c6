/*
 * Sets the battle data's room template to the RoomTemplateData.TEMPLATE value fixed at
 * construction when Apply runs.
 */
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Level.Battles;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
	public class GameEffectBattleTemplateSet : GameEffectItem<BattleData>
	{
		private RoomTemplateData.TEMPLATE template;

		public GameEffectBattleTemplateSet(BattleData battleData, RoomTemplateData.TEMPLATE template) : base(battleData)
		{
			this.template = template;
		}

		public override void Apply()
		{
			item.template = template;
		}
	}
}
