/*
 * An equipment behaviour that returns an equipment-behaviour task; although it sits in the Buffs
 * namespace, it extends IEquipmentBehaviour, not IBuff.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Equipments;

namespace Mechanicus.Dungeon.Data.Buffs
{
    public interface IEquipmentBehaviourTriggerEndTurnOwner : IEquipmentBehaviour
    {
        ITaskIEquipmentBehaviour GetTask();
    }
}
