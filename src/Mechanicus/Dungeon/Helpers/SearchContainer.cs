/*
 * Keeps a set of objects that subclasses can add to, remove from, prune and read. GetAll hands out
 * the live set rather than a copy.
 */
using System;
using System.Collections.Generic;
namespace Mechanicus.Dungeon.Helpers
{
    public abstract class SearchContainer<T> where T : class
    {
        protected HashSet<T> objects = new HashSet<T>();

        public virtual void Add(T obj)
        {
            objects.Add(obj);
        }

        public virtual void Remove(T obj)
        {
            objects.Remove(obj);
        }

        public virtual void Clean()
        {
            // Drops entries whose Equals(null) is true, such as destroyed Unity objects.
            objects.RemoveWhere((T obj) => obj.Equals(null));
        }

        public virtual void Clear()
        {
            objects.Clear();
        }

        public virtual HashSet<T> GetAll()
        {
            return objects;
        }
    }
}
