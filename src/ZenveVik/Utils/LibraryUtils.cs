/*
 * Wraps a List or a Dictionary in a ModificationNotifier. Each mutating call changes the
 * collection and then, when the notify flag is set, passes the collection to listeners through
 * Notify. Listeners receive the live collection rather than a description of the change. Each
 * constructor creates the empty collection after the base constructor has run.
 */
using System.Collections.Generic;
using ZenveVik;

namespace ZenveVik.Utils
{
    public class ModificationNotifierList<U> : ModificationNotifier<List<U>>
    {
        public ModificationNotifierList(bool notify = true) : base(notify)
        {
            value = new List<U>();
        }
        
        public void Add(U item)
        {
            value.Add(item);

            if (notify)
            {
                Notify(Value);
            }
        }
        
        public void AddRange(IEnumerable<U> collection)
        {
            value.AddRange(collection);
            
            if (notify)
            {
                Notify(Value);
            }
        }

        /// <summary>
        /// Notifies even when the item was not in the list and nothing changed.
        /// </summary>
        public void Remove(U item)
        {
            value.Remove(item);

            if (notify)
            {
                Notify(Value);
            }
        }
        
        public void RemoveAt(int index)
        {
            value.RemoveAt(index);

            if (notify)
            {
                Notify(Value);
            }
        }

        public void Clear()
        {
            value.Clear();
            
            if (notify)
            {
                Notify(Value);
            }
        }

        /// <summary>
        /// Notifies regardless of the notify flag. This is the way to announce elements edited in
        /// place, which none of the other methods see.
        /// </summary>
        public void Update()
        {
            Notify(Value);
        }
    }
    
    public class ModificationNotifierDictionary<U, V> : ModificationNotifier<Dictionary<U, V>>
    {
        public ModificationNotifierDictionary(bool notify = true) : base(notify)
        {
            value = new Dictionary<U, V>();
        }
        
        /// <summary>
        /// Dictionary.Add throws ArgumentException for a key that is already present, and then no
        /// notification is sent.
        /// </summary>
        public void Add(U key, V value)
        {
            this.value.Add(key, value);

            if (notify)
            {
                Notify(Value);
            }
        }
        
        /// <summary>
        /// Only overwrites keys that already exist. A missing key is ignored silently and triggers
        /// no notification.
        /// </summary>
        public void SetValue(U key, V value)
        {
            if (this.value.ContainsKey(key))
            {
                this.value[key] = value;
            
                if (notify)
                {
                    Notify(Value);
                }
            }
        }

        /// <summary>
        /// Notifies whether or not the key existed.
        /// </summary>
        public void Remove(U key)
        {
            value.Remove(key);

            if (notify)
            {
                Notify(Value);
            }
        }

        public void Clear()
        {
            value.Clear();
            
            if (notify)
            {
                Notify(Value);
            }
        }
    }
}
