/*
 * Static predicates over a destroyable node's activity, health, revivability and buffs, plus a
 * query for the Mechanicus units whose noosphere range covers the node.
 * SearchINodeControllableFactory calls CanReceiveOpportunityAttack before it scans a path for
 * attackers.
 */
#region

using System.Collections.Generic;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;

#endregion

namespace Mechanicus.Dungeon.Helpers
{
    public static class SearchINodeDestroyableConstraints
    {
        public static bool Active(INodeDestroyable nodeDestroyable)
        {
            return nodeDestroyable.IsDestroyable();
        }

        public static bool Dead(this INodeDestroyable nodeDestroyable)
        {
            // Health of zero or below counts as dead, for example 0 or -3.
            return nodeDestroyable.GetLife().Get(EntityLife.TYPE.HEALTH) <= 0;
        }

        public static bool HasMaxHpHealth(this INodeDestroyable nodeDestroyable)
        {
            var life = nodeDestroyable.GetLife();
            // Requires exact equality with the maximum, so 9 of 10 fails, and so does any health
            // above the maximum.
            if (life.Get(EntityLife.TYPE.HEALTH) != life.GetMax(EntityLife.TYPE.HEALTH)) { return false; }
            return true;
        }

        public static bool NotDead(this INodeDestroyable nodeDestroyable)
        {
            return !Dead(nodeDestroyable);
        }

        /// <summary>
        /// Inactive nodes never pass. Among active nodes, a living one passes, and a dead one
        /// passes only if it is revivable.
        /// </summary>
        public static bool Targetable(INodeDestroyable nodeDestroyable)
        {
            if (!Active(nodeDestroyable)) { return false; }
            if (Dead(nodeDestroyable))
            {
                if (!Revivable(nodeDestroyable)) { return false; }
            }
            return true;
        }

        public static bool Revivable(INodeDestroyable nodeDestroyable)
        {
            return nodeDestroyable.IsReviveable();
        }

        /// <summary>
        /// Lazy: yields active, living Mechanicus units whose main noosphere range contains at
        /// least one of the node's grid nodes. The break keeps each unit to a single yield.
        /// </summary>
        public static IEnumerable<INodeControllable> InNoosphereRange(INodeDestroyable nodeDestroyable)
        {
            var nodeControllables = SearchINodeControllableFactory.GetAllActiveAlive(DungeonManager.GetMechanicus().GetPlayer());
            foreach (var nodeControllable in nodeControllables)
            {
                bool inRange = false;
                foreach (var gridNode in nodeDestroyable.GetGridNodes())
                {
                    if (!nodeControllable.GetMainNoosphereRange().Contains(gridNode)) { continue; }
                    inRange = true;
                    break;
                }
                if (!inRange) { continue; }
                yield return nodeControllable;
            }
        }

        public static bool CanReceiveOpportunityAttack(INodeDestroyable nodeDestroyable)
        {
            // Nodes that cannot hold buffs can always be opportunity-attacked; a buffable node is
            // exempt only while it has a BuffEscape.
            var buffable = nodeDestroyable as INodeBuffable;
            if (buffable == null) { return true; }
            if (buffable.GetBuffs().Has<BuffEscape>()) { return false; }
            return true;
        }
    }
}
