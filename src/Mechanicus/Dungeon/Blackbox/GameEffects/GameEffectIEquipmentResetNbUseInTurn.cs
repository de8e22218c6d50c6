/*
 * Resets nbUseInTurn in the equipment's default data to zero when Apply runs.
 */
using Mechanicus.Dungeon.Data.Equipments;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
	public class GameEffectIEquipmentResetNbUseInTurn : GameEffectItem<IEquipment>
	{
		public GameEffectIEquipmentResetNbUseInTurn(IEquipment equipment) : base(equipment)
		{
		}

		public override void Apply()
		{
			item.GetDefaultData().nbUseInTurn = 0;
		}
	}
}
