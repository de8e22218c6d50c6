/*
 * Static predicates and queries over controllable units on the dungeon grid. CanPlay chains the
 * turn checks (can act or move, alive, not knocked down, active, turn not ended) and returns false
 * at the first one that fails; ActiveAlive keeps only the alive and active checks. The noosphere
 * range methods merge the ranges of the hackers that SearchAllFactory returns for a unit into one
 * node set.
 */
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Equipments;

namespace Mechanicus.Dungeon.Helpers
{
	public static class SearchINodeControllableConstraints
	{
		public static bool IsTechpriest(INodeControllable nodeControllable)
		{
			if (nodeControllable is NodeTechpriest) return true;
			return false;
		}

		public static bool Active(INodeControllable nodeControllable)
		{
			return nodeControllable.IsActive();
		}

		public static bool AiActivated(INodeControllable nodeControllable)
		{
			return nodeControllable.AiActivated ();
		}

		public static bool CanPlay(INodeControllable nodeControllable)
		{
			// A unit is ruled out here only when it can neither take an action nor move; either
			// one alone lets it pass.
			if (!SearchINodeSkillableConstraints.CanDoAction(nodeControllable) && !SearchINodeSkillableConstraints.CanDoMoveAction(nodeControllable, false)) 
				return false;
			
			if (SearchAllConstraints.Dead(nodeControllable)) 
				return false;

			INodeBuffable nodeBuffable = nodeControllable as INodeBuffable;
			// Units that do not implement INodeBuffable skip the knock-down check instead of
			// failing it.
			if (nodeBuffable != null && nodeBuffable.GetBuffs().Get<BuffKnockDown>() != null) 
				return false;
			
			if (!Active(nodeControllable))
				return false;
			
			if (HasEndTurn(nodeControllable)) 
				return false;

			return true;
		}

		public static bool ActiveAlive(this INodeControllable nodeControllable)
		{
			if (SearchAllConstraints.Dead(nodeControllable))
				return false;

			if (!Active(nodeControllable))
				return false;

			return true;
		}

		public static bool HasEndTurn(INodeControllable nodeControllable)
		{
			return nodeControllable.HasEndedTurn();
		}

        [NotNull]
		public static HashSet<GridNode> GetMainNoosphereRange(INodeControllable nodeControllable)
		{
			// The HashSet stores a node shared by several hackers only once; with no hackers an
			// empty set is returned, never null.
			HashSet<GridNode> list = new HashSet<GridNode>();
			foreach (var nodeHacker in SearchAllFactory.GetAllNodeHackers(nodeControllable))
				list.UnionWith(SearchINodeHackerConstraints.GetNoosphereRange(nodeHacker));
			return list;
		}

        [NotNull]
        public static HashSet<GridNode> GetWeakNoosphereRange(INodeControllable nodeControllable)
        {
            HashSet<GridNode> list = new HashSet<GridNode>();
            foreach (var nodeHacker in SearchAllFactory.GetAllNodeHackers(nodeControllable))
            {
                // Servoskull hackers are skipped, so nodes covered only by servoskulls are left
                // out of this set.
                if (nodeHacker as NodeServoskull != null)
                    continue;
                list.UnionWith(SearchINodeHackerConstraints.GetNoosphereRange(nodeHacker));
            }
            return list;
        }

        public static bool HasServoSkull(INodeControllable nodeControllable)
        {
            return nodeControllable.GetEquipments().GetEquipmentsBehaviour<EquipmentBehaviourServoskull>().Any();
        }

        public static bool HasINodeControllable(GridNode gridNode)
        {
            var allActiveAlive = SearchINodeControllableFactory.GetAllActiveAlive();
            // A unit may occupy several grid nodes, so each unit's whole node collection is
            // checked.
            foreach (INodeControllable iNodeControllable in allActiveAlive)
                if (iNodeControllable.GetGridNodes().Contains(gridNode))
                    return true;
            return false;
        }
    }
}
