/*
 * Applies the effect that resets the equipment's per-turn use count, the same effect
 * ActionIEquipmentResetNbUseInTurn applies; no steps are queued.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Equipments;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
	public class ActionIEquipmentReset : ActionItem<IEquipment>
	{
		public ActionIEquipmentReset(IEquipment equipment)
			: base(equipment)
		{
		}

		public override void ManageGameEffects()
		{
			Apply(new GameEffectIEquipmentResetNbUseInTurn(item));
		}

		public override void ManageSteps()
		{
		}
	}
}
