/*
 * Records uses of an equipment through one game effect, forwarding the nbUse count unchanged; the
 * action itself checks no limit and queues no steps.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Equipments;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
	public class ActionIEquipmentUse : ActionItem<IEquipment>
	{
		private int nbUse;

		public ActionIEquipmentUse(IEquipment equipment, int nbUse)
			: base(equipment)
		{
			this.nbUse = nbUse;
		}

		public override void ManageGameEffects()
		{
			Apply(new GameEffectIEquipmentUse(item, nbUse));
		}

		public override void ManageSteps()
		{
		}
	}
}
