/*
 * Keeps every object in the base flat set and also in one bucket per group, with a separate bucket
 * for objects whose group is null. GetAll without arguments returns a copy of the bucket for the
 * group the subclass currently picks. GetInAllGroups returns the live flat set. Each add or remove
 * updates the flat set and the buckets together so they stay in step.
 */
using System.Collections.Generic;

namespace Mechanicus.Dungeon.Helpers
{
    /// <summary>
    /// Container that keeps its objects sorted by group.
    /// </summary>
    /// <typeparam name="T">Containable type</typeparam>
    /// <typeparam name="U">Group type</typeparam>
    public abstract class SearchGroupContainer<T, U> : SearchContainer<T> where T : class, IGroupSearchable<U> where U : class
    {
        protected abstract U GetSearchableGroup();

        private Dictionary<U, HashSet<T>> groupedObjects = new Dictionary<U, HashSet<T>>();
        private HashSet<T> nullableGroupedObjects = new HashSet<T>();

        public override void Add(T obj)
        {
            // Removing first lets an object whose group changed be added again. For example, an
            // object moved from group g1 to g2 leaves g1's bucket and ends up only in g2's.
            Remove(obj);

            base.Add(obj);

            if (obj.GetGroup() == null)
            {
                nullableGroupedObjects.Add(obj);
                return;
            }

            if (!groupedObjects.ContainsKey(obj.GetGroup()))
                groupedObjects.Add(obj.GetGroup(), new HashSet<T>());

            groupedObjects[obj.GetGroup()].Add(obj);
        }

        public override void Remove(T obj)
        {
            base.Remove(obj);
            // Scans every bucket because the object's current group may differ from the group it
            // was filed under. Buckets that become empty stay in the dictionary.
            foreach (var pair in groupedObjects)
                pair.Value.Remove(obj);

            nullableGroupedObjects.Remove(obj);
        }

        public override void Clean()
        {
            base.Clean();
            foreach (var pair in groupedObjects)
                pair.Value.RemoveWhere((T obj) => obj.Equals(null));

            nullableGroupedObjects.RemoveWhere((T obj) => obj.Equals(null));
        }

        public override void Clear()
        {
            base.Clear();
            groupedObjects.Clear();
            nullableGroupedObjects.Clear();
        }

        public override HashSet<T> GetAll()
        {
            HashSet<T> all = GetAll(GetSearchableGroup());
            return all;
        }

        public HashSet<T> GetAll(U group)
        {
            // Copies are returned, so callers can change them without altering the buckets.
            if (group == null)
                return new HashSet<T>(nullableGroupedObjects);

            HashSet<T> groupSet;
            if (groupedObjects.TryGetValue(group, out groupSet))
                return new HashSet<T>(groupSet);

            return new HashSet<T>();
        }

        /// <summary>
        /// Return all objects in every groups
        /// </summary>
        /// <returns></returns>
        public HashSet<T> GetInAllGroups()
        {
            return base.GetAll();
        }
    }
}
