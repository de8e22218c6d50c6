/*
 * Consumes items from an equipment's consumable behaviour through one game effect, passing the
 * count unchanged; no steps are queued.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Equipments;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
	public class ActionEquipmentBehaviourConsumableUse : ActionEquipmentBehaviour<EquipmentBehaviourConsumable>
	{
		/// <summary>
		/// Forwarded to the effect as given; this class does not check it against what remains.
		/// </summary>
		private int items;

		public ActionEquipmentBehaviourConsumableUse(IEquipment equipment, EquipmentBehaviourConsumable behaviour, int items)
			: base(equipment, behaviour)
		{
			this.items = items;
		}

		public override void ManageGameEffects()
		{
			Apply(new GameEffectEquipmentBehaviourConsumableUse(equipment, behaviour, items));
		}

		public override void ManageSteps()
		{
		}
	}
}
