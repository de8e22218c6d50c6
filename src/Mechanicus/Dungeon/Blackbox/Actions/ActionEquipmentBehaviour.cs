/*
 * Abstract base for actions on one equipment behaviour; it holds the equipment and its typed
 * behaviour so subclasses can pass both to their game effects.
 */
using Mechanicus.Dungeon.Data.Equipments;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
	public abstract class ActionEquipmentBehaviour<T> : Action where T : IEquipmentBehaviour
	{
		protected IEquipment equipment;

		protected T behaviour;

		protected ActionEquipmentBehaviour(IEquipment equipment, T behaviour)
		{
			this.equipment = equipment;
			this.behaviour = behaviour;
		}
	}
}
