/*
 * Predicates over dungeon event nodes, shaped to fit Search constraints. A node is executable if
 * it has not ended, and auto-executable if its event also has the autoExecute flag.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
    /// <summary>
    /// Constraints on dungeon event nodes
    /// </summary>
    public static class SearchINodeDungeonEventConstraints
    {
        /// <summary>
        /// The ended state is checked first, so an ended event is never auto-executed.
        /// </summary>
        public static bool CanAutoExecute(INodeDungeonEvent nodeEvent)
        {
            if (!CanExecute(nodeEvent))
                return false;

            if (!nodeEvent.GetDungeonEvent().autoExecute)
                return false;

            return true;
        }

        public static bool CanExecute(INodeDungeonEvent nodeEvent)
        {
            if (nodeEvent.IsEnded)
                return false;
            return true;
        }

        public static bool IsEnded(INodeDungeonEvent nodeEvent)
        {
            return nodeEvent.IsEnded;
        }
    }
}
