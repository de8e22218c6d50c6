/*
 * Finds the area triggers a node would set off at a given grid node for a player. Each registered
 * trigger must pass CanBeTriggered and must overlap the grid nodes returned for the destination.
 * Triggers that do not fire when already on the area are also skipped while the node already
 * overlaps them.
 */
using System.Collections.Generic;
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
    public static class SearchIAreaTriggerFactory
    {
        public static IEnumerable<IAreaTrigger> GetAll()
        {
            // Copies the registry into a new list, so the caller's enumeration does not read the
            // live collection.
            return new List<IAreaTrigger>(Search.IAreaTriggers.GetAll());
        }

        /// <summary>
        /// Returns a new list in registry order; an empty list means nothing would fire.
        /// </summary>
        public static List<IAreaTrigger> GetAreaTriggers
            (GridNode gridNode, INode node, Player player)
        {
            var areaTriggers = new List<IAreaTrigger>();

            foreach (var areaTrigger in GetAll())
            {
                if (!SearchIAreaTriggerConstraints.CanBeTriggered(areaTrigger,
                    player))
                {
                    continue;
                }

                // For triggers that must not fire when the node is already on them, any overlap
                // with the grid nodes the node currently occupies skips the trigger. Moving within
                // such an area therefore does not re-fire it.
                if (areaTrigger.TriggeredWhenAldreadyOnArea() == false)
                {
                    bool allreadyOnTriggers = false;

                    foreach (var nodeGridNode in node.Get().data.GetGridNodes())
                    {
                        if (areaTrigger.GetGridNodes().Contains(nodeGridNode))
                        {
                            allreadyOnTriggers = true;
                            break;
                        }
                    }

                    if (allreadyOnTriggers)
                    {
                        continue;
                    }
                }

                // The overlap is tested against the grid nodes node.GetGridNodes returns for
                // gridNode; one shared node is enough.
                bool inAreaTrigger = false;

                foreach (var nodeGridNode in node.GetGridNodes(gridNode))
                {
                    if (areaTrigger.GetGridNodes().Contains(nodeGridNode))
                    {
                        inAreaTrigger = true;
                        break;
                    }
                }

                if (!inAreaTrigger)
                {
                    continue;
                }

                areaTriggers.Add(areaTrigger);
            }

            return areaTriggers;
        }
    }
}
