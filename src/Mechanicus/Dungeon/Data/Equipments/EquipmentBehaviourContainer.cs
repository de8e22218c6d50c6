/*
 * Ordered list of equipment behaviours with lookup by type. Lookups scan in insertion order and
 * return the first match, so when several behaviours fit a type, the earliest added one wins.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Equipments
{
    public class EquipmentBehaviourContainer
    {
        [SerializeField]
        private List<IEquipmentBehaviour> behaviours = new List<IEquipmentBehaviour>();

        /// <summary>
        /// A null behaviour is dropped silently. Duplicates are allowed.
        /// </summary>
        public void Add(IEquipmentBehaviour behaviour) {
            if (behaviour == null) {
                return;
            }
            this.behaviours.Add(behaviour);
        }

        /// <summary>
        /// Removes every behaviour that is a T or derives from T.
        /// </summary>
        public void Remove<T>() where T : IEquipmentBehaviour {
            this.behaviours.RemoveAll(bhv => bhv is T);
        }

        public void Clear() {
            this.behaviours.Clear();
        }

        public T Get<T>() where T : class, IEquipmentBehaviour  {
            return Get(typeof(T)) as T;
        }

        /// <summary>
        /// Returns the first behaviour whose runtime type is assignable to type, or null when none
        /// is.
        /// </summary>
        public IEquipmentBehaviour Get(Type type) {
            foreach (IEquipmentBehaviour bhv in this.behaviours) {
                if(type.IsAssignableFrom(bhv.GetType()))
                    return bhv;
            }
            return null;
        }
        
        /// <summary>
        /// Returns the live list itself, so changes made by callers alter the container.
        /// </summary>
        public List<IEquipmentBehaviour> Gets() {
            return this.behaviours;
        }

        /// <summary>
        /// Builds a new list of every match in insertion order; it is empty when nothing matches.
        /// </summary>
        public List<T> Gets<T>() where T : class, IEquipmentBehaviour {
            List<T> res = new List<T>();
            foreach (IEquipmentBehaviour bhv in this.behaviours) {
                if (bhv is T elm) {
                    res.Add(elm);
                }
            }
            return res;
        }
    }
}
