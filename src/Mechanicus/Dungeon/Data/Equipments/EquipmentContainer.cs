/*
 * Keeps a list of equipment in which Add lets in no nulls and no duplicates. Lazy queries keep
 * only the equipment whose Get<T> finds a behaviour, and return either the equipment or that
 * behaviour.
 */
using System.Collections.Generic;

namespace Mechanicus.Dungeon.Data.Equipments
{
    public class EquipmentContainer
    {
        [UnityEngine.SerializeField]
        private List<IEquipment> equipments = new List<IEquipment>();

        public void Add(IEnumerable<IEquipment> equipments)
        {
            foreach (var equipment in equipments)
            {
                Add(equipment);
            }
        }
        private void Add(IEquipment equipment)
        {
            if (equipment == null) return;
            // Contains uses the list's default equality, so the same instance added twice is
            // stored once.
            if (equipments.Contains(equipment)) return;
            equipments.Add(equipment);
        }

        public void Remove(IEquipment equipment)
        {
            equipments.Remove(equipment);
        }

        public IEnumerable<IEquipment> Gets<T>() where T : class, IEquipmentBehaviour
        {
            foreach (var equipment in equipments)
            {
                var behaviour = equipment.Get<T>();

                if (behaviour != null)
                    yield return equipment;
            }
        }

        /// <summary>
        /// Returns the stored list itself, so changes that callers make to it bypass the null and
        /// duplicate checks in Add.
        /// </summary>
        public List<IEquipment> Gets()
        {
            return equipments;
        }

        public IEnumerable<T> GetEquipmentsBehaviour<T>() where T : class, IEquipmentBehaviour
        {
            foreach (var equipment in equipments)
            {
                var behaviour = equipment.Get<T>();

                if (behaviour != null)
                    yield return behaviour;
            }
        }

    }
}
