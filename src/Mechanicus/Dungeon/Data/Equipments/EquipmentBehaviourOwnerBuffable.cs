/*
 * Behaviour holding serialized buffs meant for the equipment's owner, with enumeration and lookup
 * by type.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using Mechanicus.Dungeon.Data.Buffs;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Equipments
{
    public class EquipmentBehaviourOwnerBuffable : EquipmentBehaviour<EquipmentBehaviourOwnerBuffableData>
    {
        [SerializeField]
        private List<Buff> buffs = new List<Buff>();

        /// <summary>
        /// Yields nothing if the list is null.
        /// </summary>
        public IEnumerable<Buff> GetBuffs()
        {
            if (buffs != null)
            {
                foreach (Buff buff in buffs)
                {
                    yield return buff;
                }
            }
        }
        
        /// <summary>
        /// Returns the first buff in list order that is a T, or null when none is.
        /// </summary>
        [CanBeNull]
        public T GetBuff<T>() where T : Buff {
            foreach (Buff buff in GetBuffs()) {
                var res = buff as T;
                if (res != null) {
                    return res;
                }
            }

            return null;
        }
    }
}
