/*
 * Builds ready-made queries over controllable units: each method creates a
 * SearchINodeControllable, optionally bound to a player so that SAME or HOSTILE relations are
 * judged against that player's faction, adds constraint predicates, calls Start and then reads
 * GetResult. Higher-level helpers lay grid logic over those results: enemies whose outline reaches
 * the mover along a path, collectables a techpriest touches, enemies standing next to a ranged
 * attacker, and walkable nodes near techpriests for reinforcements. Several methods are lazy
 * iterators, so their searches run only when enumerated and run again on each new enumeration.
 */
#region

using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using static Mechanicus.Dungeon.Config.Search;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Sirenix.Utilities;
using ZenveVik.PathFinding;

#endregion

namespace Mechanicus.Dungeon.Helpers
{
    public static class SearchINodeControllableFactory
    {
        /// <summary>
        /// The only constraints added are NotDead and Active; no player is given and no faction
        /// relation is added.
        /// </summary>
        public static IList<INodeControllable> GetAllActiveAlive()
        {
            var search = new SearchINodeControllable();
            search.AddConstraint(SearchAllConstraints.NotDead);
            search.AddConstraint(SearchINodeControllableConstraints.Active);
            search.Start();
            return search.GetResult();
        }

        /// <summary>
        /// Same as GetAllActiveAlive() without the NotDead constraint, so active units that are
        /// dead can be included.
        /// </summary>
        public static IList<INodeControllable> GetAllActive()
        {
            var search = new SearchINodeControllable();
            search.AddConstraint(SearchINodeControllableConstraints.Active);
            search.Start();
            return search.GetResult();
        }

        public static IList<NodeTechpriest> GetAllTechpriestsActiveAlive()
        {
            // Bound to the Mechanicus player with relation SAME; the Cast below relies on the
            // IsTechpriest constraint, since any result that is not a NodeTechpriest makes Cast
            // throw InvalidCastException when ToList enumerates it.
            var search = new SearchINodeControllable(DungeonManager.GetPlayer(Entities.Faction.TYPE.MECHANICUS).GetPlayer());
            search.AddConstraint(Entities.Faction.RELATION_TYPE.SAME);
            search.AddConstraint(SearchAllConstraints.NotDead);
            search.AddConstraint(SearchINodeControllableConstraints.Active);
            search.AddConstraint(SearchINodeControllableConstraints.IsTechpriest);
            search.Start();
            return search.GetResult().Cast<NodeTechpriest>().ToList();
        }

        public static IList<NodeTechpriest> GetAllTechpriests()
        {
            // Like GetAllTechpriestsActiveAlive but without NotDead and Active, so dead or
            // inactive techpriests are returned too.
            var search = new SearchINodeControllable(DungeonManager.GetPlayer(Entities.Faction.TYPE.MECHANICUS).GetPlayer());
            search.AddConstraint(Entities.Faction.RELATION_TYPE.SAME);
            search.AddConstraint(SearchINodeControllableConstraints.IsTechpriest);
            search.Start();
            return search.GetResult().Cast<NodeTechpriest>().ToList();
        }

        /// <summary>
        /// Keeps units on the player's side that pass both CanPlay and AiActivated; unlike the
        /// neighbouring queries it adds neither NotDead nor Active.
        /// </summary>
        public static IList<INodeControllable> GetAllAiCanPlay(Player player)
        {
            var search = new SearchINodeControllable(player);
            search.AddConstraint(Entities.Faction.RELATION_TYPE.SAME);
            search.AddConstraint(SearchINodeControllableConstraints.CanPlay);
            search.AddConstraint(SearchINodeControllableConstraints.AiActivated);
            search.Start();
            return search.GetResult();
        }

        /// <summary>
        /// Extension form bound to player with relation SAME; GetAllAllyActiveAlive below adds the
        /// identical constraints.
        /// </summary>
        public static IList<INodeControllable> GetAllActiveAlive(this Player player)
        {
            var search = new SearchINodeControllable(player);
            search.AddConstraint(Entities.Faction.RELATION_TYPE.SAME);
            search.AddConstraint(SearchAllConstraints.NotDead);
            search.AddConstraint(SearchINodeControllableConstraints.Active);
            search.Start();
            return search.GetResult();
        }

        /// <summary>
        /// Keeps active, not-dead units whose faction relation to player's faction is HOSTILE.
        /// </summary>
        public static IList<INodeControllable> GetAllEnemyActiveAlive(this Player player)
        {
            var search = new SearchINodeControllable(player);
            search.AddConstraint(Entities.Faction.RELATION_TYPE.HOSTILE);
            search.AddConstraint(SearchAllConstraints.NotDead);
            search.AddConstraint(SearchINodeControllableConstraints.Active);
            search.Start();
            return search.GetResult();
        }

        public static IList<INodeControllable> GetAllAllyActiveAlive(this Player player)
        {
            var search = new SearchINodeControllable(player);
            search.AddConstraint(Entities.Faction.RELATION_TYPE.SAME);
            search.AddConstraint(SearchAllConstraints.NotDead);
            search.AddConstraint(SearchINodeControllableConstraints.Active);
            search.Start();
            return search.GetResult();
        }

        /// <summary>
        /// Lazy iterator, so the search runs on the first MoveNext rather than at the call. An
        /// enemy is yielded once per enabled SkillBehaviourOpportunityAttack whose data has
        /// hasOpportunityAttack false: with two such behaviours it appears twice, and if every
        /// behaviour has the flag set it does not appear at all. Callers that need unique units
        /// apply Distinct or a seen-set.
        /// </summary>
        public static IEnumerable<INodeControllable> GetAllEnemyCanOpportunity(INodeControllable nodeControllableTargeted)
        {
            var search = new SearchINodeControllable(nodeControllableTargeted.GetPlayer());
            search.AddConstraint(Entities.Faction.RELATION_TYPE.HOSTILE);
            search.AddConstraint(SearchAllConstraints.NotDead);
            search.AddConstraint(SearchINodeControllableConstraints.Active);
            search.AddConstraint(SearchINodeSkillableConstraints.CanAttack);
            search.Start();

            foreach (var result in search.GetResult())
            {
                foreach (var skill in result.GetSkills().GetEnabledSkillsBehaviours<SkillBehaviourOpportunityAttack>())
                {
                    if (skill.GetData().hasOpportunityAttack) { continue; }	// This skill has its own opportunity attack sub component.
                    yield return result;
                }
            }
        }

        /// <summary>
        /// For each distinct enemy, every enabled opportunity-attack behaviour builds a
        /// TargetDestroyableSearch from its SkillBehaviourTarget default info and runs it. The
        /// search object is yielded when nodeControllableTargeted is among its targets, so one
        /// enemy contributes one result per behaviour that can reach the target.
        /// </summary>
        public static IEnumerable<TargetDestroyableSearch> GetAllEnemyCanOpportunityCanTarget(INodeControllable nodeControllableTargeted)
        {
            foreach (var nodeControllable in GetAllEnemyCanOpportunity(nodeControllableTargeted).Distinct())
            {
                foreach (var skill in nodeControllable.GetSkills().GetEnabledSkillsBehaviours<SkillBehaviourOpportunityAttack>())
                {
                    var opportunityAttackTarget = new TargetDestroyableSearch(nodeControllable, skill.Get<SkillBehaviourTarget>().GetDefaultInfo());
                    opportunityAttackTarget.SearchTarget(false);

                    foreach (var targetInfo in opportunityAttackTarget.GetTargets())
                    {
                        // If someone can target nodeControllableTargeted.
                        if (targetInfo.GetTarget() != nodeControllableTargeted) { continue; }

                        yield return opportunityAttackTarget;
                        // Stops scanning this search's targets after the match, so the same search
                        // object is not yielded twice.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The first in the list.
        /// Could be multiple enemies on same grid node.
        /// </summary>
        public static INodeControllable GetEnemyOnGridNode(GridNode gridNode, Player sourcePlayer)
        {
            // Takes enemies in the search's result order and returns the first whose occupied
            // nodes include gridNode. Later enemies on the same node are ignored; null means no
            // active, living hostile unit covers it.
            foreach (var enemy in GetAllEnemyActiveAlive(sourcePlayer))
            {
                if (!enemy.GetGridNodes().Contains(gridNode)) { continue; }
                return enemy;
            }
            return null;
        }

        /// <summary>
        /// Maps path nodes to the enemies able to opportunity-attack source there. Returns an empty
        /// dictionary when source is not an INodeDestroyable or cannot receive opportunity attacks,
        /// for example while it carries BuffEscape.
        /// </summary>
        public static Dictionary<GridNode, List<INodeControllable>> GetOpportunityGridNodesWithAttackers(INodeControllable source, GridPath path)
        {
            Dictionary<GridNode, List<INodeControllable>> gridNodes = new Dictionary<GridNode, List<INodeControllable>>();

            var nodeDestroyable = source as INodeDestroyable;
            if (nodeDestroyable == null) { return gridNodes; }
            if (!SearchINodeDestroyableConstraints.CanReceiveOpportunityAttack(nodeDestroyable)) { return gridNodes; }

            HashSet<INodeControllable> added = new HashSet<INodeControllable>();
            // iMax is Count - 1, so the last path node is never tested: a path [A, B, C] tests A
            // and B, and a path of zero or one node gives an empty dictionary.
            for (int I = 0, iMax = path.GetPath().Count - 1; I < iMax; I++)
            {
                var gridNode = path.GetPath()[I];
                // GetAllEnemyCanOpportunity is enumerated afresh for every path node, so its
                // search runs again on each step; an enemy it lists several times is still
                // recorded only once through added.
                foreach (var enemy in GetAllEnemyCanOpportunity(source))
                {
                    if (added.Contains(enemy)) { continue; }	// To not duplicate.

                    // The enemy is in range when any of its outline nodes, from
                    // GetOutlineGridNodes(true, null), falls in the nodes source.GetGridNodes
                    // returns for this path node.
                    HashSet<GridNode> sourceOnGrid = source.GetGridNodes(gridNode).ToHashSet();

                    bool isInRange = false;
                    foreach (var gridNodeEnemyOutline in enemy.GetOutlineGridNodes(true, null))
                    {
                        if (!sourceOnGrid.Contains(gridNodeEnemyOutline)) { continue; }

                        isInRange = true;
                        break;
                    }
                    if (!isInRange) { continue; }

                    if (!gridNodes.ContainsKey(gridNode)) { gridNodes.Add(gridNode, new List<INodeControllable>()); }

                    gridNodes[gridNode].Add(enemy);
                    // Adding the enemy to added ties it to the first path node where it reaches
                    // source. For example, an enemy whose outline touches source at both A and B
                    // is listed under A only.
                    added.Add(enemy);
                }
            }
            return gridNodes;
        }

        /// <summary>
        /// Only techpriests get entries. Unlike the opportunity scan, this loop covers every path
        /// node including the last, and each collectable is listed once, under the first path node
        /// inside its outline.
        /// </summary>
        public static Dictionary<GridNode, List<INodeTacticalPointCollectable>> GetGridNodesWithCollectables(INodeControllable source, GridPath path)
        {
            Dictionary<GridNode, List<INodeTacticalPointCollectable>> gridNodes = new Dictionary<GridNode, List<INodeTacticalPointCollectable>>();

            if (!source.IsTechpriest()) { return gridNodes; }

            HashSet<INodeTacticalPointCollectable> added = new HashSet<INodeTacticalPointCollectable>();
            for (int I = 0, iMax = path.GetPath().Count; I < iMax; I++)
            {
                var gridNode = path.GetPath()[I];
                foreach (var collectable in SearchINodeTacticalPointCollectableFactory.GetAllCollectable())
                {
                    if (added.Contains(collectable)) { continue; }	// To not duplicate.

                    if (!collectable.GetOutlineGridNodes(true, null).Contains(gridNode)) { continue; }

                    if (!gridNodes.ContainsKey(gridNode)) { gridNodes.Add(gridNode, new List<INodeTacticalPointCollectable>()); }

                    gridNodes[gridNode].Add(collectable);
                    added.Add(collectable);
                }
            }
            return gridNodes;
        }

        /// <summary>
        /// Lazy: yields collectables whose outline, from GetOutlineGridNodes(true, null), contains
        /// source.GridNode; non-techpriests get an empty sequence.
        /// </summary>
        public static IEnumerable<INodeTacticalPointCollectable> GetNodeCollectables(INodeControllable source)
        {
            if (!source.IsTechpriest()) { yield break; }

            foreach (var collectable in SearchINodeTacticalPointCollectableFactory.GetAllCollectable())
            {
                if (!collectable.GetOutlineGridNodes(true, null).Contains(source.GridNode)) { continue; }

                yield return collectable;
            }
        }

        /// <summary>
        /// Never returns null and is empty when source has no enabled ATTACK_RANGE skill. Otherwise
        /// it lists active, living enemies with any occupied node in the outline computed around
        /// origin; the break after the first match keeps each enemy to one entry.
        /// </summary>
        [NotNull]
        public static List<INodeControllable> GetMeleeAggro(INodeSkillable source, GridNode origin)
        {
            List<INodeControllable> nodeControllables = new List<INodeControllable>();

            bool hasRangedAttacks = false;
            foreach (var skill in source.GetSkills().GetEnabledSkills())
            {
                // The loop does not stop at the first ranged skill, but one such skill is enough
                // to set the flag.
                if (!skill.GetBehaviourType().Is(SkillBehaviourType.TYPE.ATTACK_RANGE)) { continue; }
                hasRangedAttacks = true;
            }
            
            if (!hasRangedAttacks) { return nodeControllables; }

            // Push all GridNodes around in a HashSet.
            var checkAroundGridNodesHashSet = source.GetOutlineGridNodes(true, origin);

            // Gets all not dead and opposite nodes.
            var aggro = GetAllEnemyActiveAlive(source.GetPlayer());

            foreach (var enemyNode in aggro)
            {
                foreach (var gridNode in checkAroundGridNodesHashSet)
                {
                    var enemyGridNodes = enemyNode.GetGridNodes();

                    // If a enemy node stand around.
                    if (!enemyGridNodes.Contains(gridNode)) { continue; }
                    // Pushes that node.
                    nodeControllables.Add(enemyNode);
                    break;
                }
            }
            // Returns the result.
            return nodeControllables;
        }

        /// <summary>
        /// Used by CPUs.
        /// 4 nodes away from the Techpriests, excluding the nodes already occupied.
        /// </summary>
        public static HashSet<GridNode> GetReinforcementNodesAroundTechpriests()
        {
            var gridNodes = new HashSet<GridNode>();
            var gridNodesExclude = new HashSet<GridNode>();

            // Occupied nodes of every active, living unit on the Mechanicus side, techpriests
            // included, are gathered once before the loop and then handed to each BFS.
            var actives = GetAllActiveAlive(DungeonManager.GetMechanicus().GetPlayer());
            foreach (var active in actives)
            {
                gridNodesExclude.UnionWith(active.GetGridNodes());
            }

            var activeTechpriests = GetAllTechpriestsActiveAlive();
            foreach (var activeTechpriest in activeTechpriests)
            {
                BFSGridNode bfsGridNode = new BFSGridNode(((INode)activeTechpriest).GridNode, 1, true);
                // Exclude all these GridNodes.
                foreach (var gridNodeExclude in gridNodesExclude)
                {
                    bfsGridNode.superNodes.Add(gridNodeExclude);
                }
                // distance and the walkable constraint are set before Calculate produces the
                // nodes. Results from all techpriests are merged into a HashSet, so a node reached
                // from two techpriests appears once.
                bfsGridNode.distance = 4;
                bfsGridNode.AddConstraint(BFSGridNodeUtils.ConstraintWalkable);
                bfsGridNode.Calculate();
                gridNodes.UnionWith(bfsGridNode.GetNodes());
            }
            return gridNodes;
        }
    }
}
