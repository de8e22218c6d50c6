/*
 * Holds the buffs on one target as private clones, each stamped with a rising instance number so
 * that copies of the same buff can be told apart. Adding a buff that implements IBuffSingleton
 * first removes the stored buffs matched by Gets(buff). Get and Has<T> match the exact type, while
 * Gets<T> also returns subclasses, and all enumerations run newest first.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Buffs
{
    /// <summary>
    /// Hold all buffs applied on a head.
    /// </summary>
    public class BuffContainer
    {

        /// <summary>
        /// Never decremented, so instance numbers stay distinct even after removals.
        /// </summary>
        [SerializeField]
        private int buffIndex;
        
        [SerializeField]
        private List<Buff> buffs = new List<Buff>();

        #region Public API

        /// <summary>
        /// Add buff in the container.
        /// </summary>
        /// <param name="buff"></param>
        /// <returns></returns>
        public Buff Add(Buff buff)
        {
            if (buff == null) return null;

            // Create a copy of the BUFF_TYPE, we don't want to share data beetwin heads.
            // And add it.
            buff = (Buff)buff.Clone();
            
            buff.instanceNumber = buffIndex;
            ++buffIndex;
            
            if (IsSingleton(buff))
            {
                // The new clone is not in the list yet, so only older copies are removed.
                foreach (var o in Gets(buff))
                {
                    Remove(o, null);
                }
            }
            
            buffs.Add(buff);

            return buff;
        }

        /// <summary>
        /// Remove a buff in the container.
        /// </summary>
        /// <param name="buff">The buff value.</param>
        /// <param name="instanceNumber">Set this attribute to target the specific copy. Null = all instance.</param>
        public void Remove(Buff buff, int? instanceNumber)
        {
            if (buff == null) return;
            if (instanceNumber != null)
            {
                // Searches from the newest end and removes at most one entry that matches both the
                // buff (by ==) and the number.
                for (int i = buffs.Count - 1; i >= 0; i--)
                {
                    if (buffs[i] != buff || buffs[i].instanceNumber != instanceNumber.Value) continue;
                    buffs.RemoveAt(i);
                    break;
                }
            }
            else buffs.Remove(buff);
        }

        public bool IsSingleton(Buff buff)
        {
            return buff is IBuffSingleton;
        }

        public bool Has(Buff buff, int? instanceNumber = null)
        {
            // Without a number, any equal entry counts.
            if (instanceNumber == null) return buffs.Contains(buff);
            foreach (var o in buffs)
            {
                if (o == buff && o.instanceNumber == instanceNumber.Value) return true;
            }

            return false;
        }

        public bool Has<T>() where T : class, IBuff
        {
            // Get(Type) matches the exact runtime type, so a subclass of T does not count.
            if (Get(typeof(T)) == null) return false;
            return true;
        }

        public T Get<T>() where T : Buff, IBuffSingleton
        {
            return (T) Get(typeof(T));
        }

        public T Get<T>(T buff) where T : Buff
        {
            foreach (var o in buffs)
            {
                if (o == buff) return o as T;
            }

            return null;
        }

        public IEnumerable<Buff> Gets(Buff buffType)
        {
            for (int i = buffs.Count-1; i >= 0; i--)
            {
                // True when buffType is an instance of the stored buff's class, meaning the same
                // class or a subclass of it.
                if (buffs[i].GetType().IsInstanceOfType(buffType))
                    yield return buffs[i];
            }
        }

        [CanBeNull]
        private Buff Get(System.Type type)
        {
            foreach (var o in buffs)
            {
                if (o.GetType() != type) continue;
                return o;
            }

            return null;
        }

        public IEnumerable<Buff> Gets()
        {
            for (int i = buffs.Count-1; i >= 0; i--)
            {
                yield return buffs[i];
            }
        }

        public IEnumerable<T> Gets<T>() where T : class
        {
            for (int i = buffs.Count-1; i >= 0; i--)
            {
                // Guards against the list shrinking between yields, for example when the caller
                // removes buffs while iterating.
                if (i >= buffs.Count) continue;
                if(buffs[i] is T buff)
                    yield return buff;
            }
        }
        #endregion
    }
}
