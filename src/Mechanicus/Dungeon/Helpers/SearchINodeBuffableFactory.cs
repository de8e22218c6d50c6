/*
 * Yields buffable nodes lazily, in reverse registry order. It can filter them to those that are
 * active per SearchAllConstraints, and further to those belonging to one node player.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
    public static class SearchINodeBuffableFactory
    {
        /// <summary>
        /// The snapshot list is made when enumeration starts, not when GetAll is called, and it is
        /// then walked from last to first.
        /// </summary>
        public static IEnumerable<INodeBuffable> GetAll()
        {
            var nodeBuffables = new List<INodeBuffable>(Search.INodeBuffables.GetAll());
            for (int i = nodeBuffables.Count - 1; i >= 0; --i)
            {
                yield return nodeBuffables[i];
            }
        }

        /// <summary>
        /// Keeps only active buffables whose GetNodePlayer() equals nodePlayer, in the same reverse
        /// order.
        /// </summary>
        public static IEnumerable<INodeBuffable> GetAllActive(NodePlayer nodePlayer)
        {
            foreach (var nodeBuffable in GetAllActive())
            {
                if (nodeBuffable.GetNodePlayer() != nodePlayer)
                {
                    continue;
                }

                yield return nodeBuffable;
            }
        }

        public static IEnumerable<INodeBuffable> GetAllActive()
        {
            foreach (var nodeBuffable in GetAll())
            {
                // Calls the object overload of Active, so controllable and interactive buffables
                // are checked and all others pass.
                if (!SearchAllConstraints.Active(nodeBuffable))
                {
                    continue;
                }

                yield return nodeBuffable;
            }
        }
    }
}
