/*
 * Resets the equipment's per-turn use count through one game effect, the same one
 * ActionIEquipmentReset applies; no UI steps are queued.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Equipments;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
	public class ActionIEquipmentResetNbUseInTurn : ActionItem<IEquipment>
	{
		public ActionIEquipmentResetNbUseInTurn(IEquipment equipment)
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
