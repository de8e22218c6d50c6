/*
 * Generic base for equipment-behaviour tasks, holding the equipment and its behaviour typed as T.
 */
using Mechanicus.Dungeon.Data.Equipments;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public abstract class TaskIEquipmentBehaviour<T> : Task, ITaskInstant, ITaskIEquipmentBehaviour where T : class, IEquipmentBehaviour
    {
        protected IEquipment equipment;
        protected T equipmentBehaviour;
        
        protected TaskIEquipmentBehaviour() { }

        protected TaskIEquipmentBehaviour(IEquipment equipment, T equipmentBehaviour)
        {
            this.equipment = equipment;
            this.equipmentBehaviour = equipmentBehaviour;
        }

        /// <summary>
        /// Lets a task built with the parameterless constructor be bound afterwards, as
        /// TaskIEquipmentEndTurn does.
        /// </summary>
        public void SetEquipmentBehaviour(IEquipment equipment, IEquipmentBehaviour equipmentBehaviour)
        {
            this.equipment = equipment;
            // A behaviour that isn't a T leaves equipmentBehaviour null, while equipment is still
            // set.
            this.equipmentBehaviour = equipmentBehaviour as T;
        }
    }
}
