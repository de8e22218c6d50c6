/*
 * A task given a piece of equipment together with an equipment behaviour.
 */
using Mechanicus.Dungeon.Data.Equipments;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public interface ITaskIEquipmentBehaviour : ITask
    {
        void SetEquipmentBehaviour(IEquipment equipment, IEquipmentBehaviour equipmentBehaviour);
    }
}
