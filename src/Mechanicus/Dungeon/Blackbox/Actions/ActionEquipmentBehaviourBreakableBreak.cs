/*
 * Applies one game effect that sets a breakable equipment behaviour's break state from the given
 * flag, passed through unchanged. The equipment and behaviour come from the shared base class, and
 * no steps are queued.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Equipments;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
	public class ActionEquipmentBehaviourBreakableBreak : ActionEquipmentBehaviour<EquipmentBehaviourBreakable>
	{
		private bool breakValue;

		public ActionEquipmentBehaviourBreakableBreak(IEquipment equipment, EquipmentBehaviourBreakable behaviour, bool breakValue)
			: base(equipment, behaviour)
		{
			this.breakValue = breakValue;
		}

		public override void ManageGameEffects()
		{
			Apply(new GameEffectEquipmentBehaviourBreakableBreak(equipment, behaviour, breakValue));
		}

		public override void ManageSteps()
		{
		}
	}
}
