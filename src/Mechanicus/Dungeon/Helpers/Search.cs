/*
 * Collects from GetObjects the objects that pass every added constraint and then the subclass
 * Check, keeping each object once. Constraints accumulate across runs, and Start rebuilds the
 * results each time.
 */
using System;
using System.Collections.Generic;
using ZenveVik.Utils;

namespace Mechanicus.Dungeon.Helpers
{
    /// <summary>
    /// Apply constraints to a list and retrieve result;
    /// </summary>
    public abstract class Search<T>
    {
        protected List<Func<T, bool>> constraints = new List<Func<T, bool>>();
        protected readonly List<T> results = new List<T>();

        protected abstract IEnumerable<T> GetObjects();

        protected abstract bool Check(T obj);

        public void AddConstraint(Func<T, bool> constraint)
        {
            constraints.Add(constraint);
        }

        public void Start()
        {
            results.Clear();
            foreach (T obj in GetObjects())
            {
                bool limited = false;
                foreach (var constraint in constraints)
                {
                    // Every constraint is still invoked after one fails. A single false result
                    // excludes the object.
                    if (!constraint.Invoke(obj))
                        limited = true;
                }

                if (limited)
                    continue;

                if (!Check(obj))
                    continue;

                if (!results.Contains(obj))
                    results.Add(obj);
            }
        }

        public IList<T> GetResult()
        {
            // Returns the internal list itself, so the next Start clears and refills the list the
            // caller holds.
            return results;
        }
    }
}
