/*
 * Runs a swap skill: the user teleports next to its target, then the user and the target are both
 * moved to a chosen destination tile, the target onto it and the user beside it. The destination
 * is preferably the tile near an allied NodeNecronCryptek that lies farthest from enemies;
 * otherwise it is a random tile far from the enemies' centroid. The target must be supplied
 * through AddTargetInfo before Execute runs. Each teleport is framed by phase shifting the moved
 * nodes to 0 and back to 1, with camera centering between.
 */
using ZenveVik.PathFinding;
using ZenveVik.Utils;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillVargardAssist : TaskINodeSkillableSkillExecute, ITaskNodeSkillableSkillAttack, ITaskNodeSkillableSkillTargetDestroyable
    {
        /// <summary>
        /// Set by AddTargetInfo; Execute reads it without a null check.
        /// </summary>
        TargetDestroyableInfo target;
        public TaskSkillVargardAssist() : base() { }
        public TaskSkillVargardAssist(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }

        override public IEnumerator Execute()
        {
            // The base execution is awaited first; the rest only queues steps and actions and may
            // stop early.
            yield return base.Execute();
            // The destination search tries tiles near a cryptek first and falls back to tiles far
            // from enemies; with neither, the skill ends here.
            ZenveVik.Utils.BFS.IBFSNode<GridNode> selected = FindGridNodeNearCryptek();
            if (selected == null)
            {
                selected = FindGridNode();
                if (selected == null)
                {
                    yield break;
                }
            }

            // Both searches only return tiles with a walkable neighbour, so this random pick
            // always has at least one candidate.
            GridNode nearNode = selected.GetBFSConnectedNodes().ToList().FindAll(n => n.Walkable == true).ToList().GetRandom();
            ZenveVik.Utils.BFS.IBFSNode<GridNode> targetNode = target.GetTarget().GridNode;
            // With no walkable tile next to the target, the skill does nothing.
            List<GridNode> targetFreeNodes = targetNode.GetBFSConnectedNodes().ToList().FindAll(n => n.Walkable == true).ToList();
            if (targetFreeNodes.Count <= 0)
            {
                yield break;
            }
            GridNode selectedTargetNode = targetFreeNodes.GetRandom();

            // First jump: phase to 0 over 0.4 seconds, teleport beside the target, refresh, then
            // phase back to 1 and hold 1.4 seconds.
            AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, item.GetCenterPosition(), 2f));
            AppendStep(new StepNodeNecronsPhaseShifting(item.Get(), 0.4f, 0f, true));
            AppendStep(new StepWait(0.4f));
            AddAction(new ActionINodeTeleport(item, selectedTargetNode.Position, true));
            yield return Execute(new TaskNodeRefreshState(item.Get(), true));
            AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, item.GetCenterPosition(), 2f));
            AppendStep(new StepNodeNecronsPhaseShifting(item.Get(), 0.4f, 1f, true));
            AppendStep(new StepWait(1.4f));
            // Second jump: both nodes phase to 0 together, the user lands on nearNode and the
            // target on the destination itself, and both phase back to 1.
            AppendStep(new StepNodeNecronsPhaseShifting(item.Get(), 0.4f, 0f, true));
            AppendStep(new StepNodeNecronsPhaseShifting(target.GetTarget().Get(), 0.4f, 0f, true));
            AppendStep(new StepWait(0.4f));
            AddAction(new ActionINodeTeleport(item, nearNode.Position, true));
            AddAction(new ActionINodeTeleport(target.GetTarget().Get(), selected.GetPosition(), true));
            yield return Execute(new TaskNodeRefreshState(item.Get(), true));
            yield return Execute(new TaskNodeRefreshState(target.GetTarget().Get(), true));
            AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, item.GetCenterPosition(), 2f));
            AppendStep(new StepNodeNecronsPhaseShifting(item.Get(), 0.4f, 1f, true));
            AppendStep(new StepNodeNecronsPhaseShifting(target.GetTarget().Get(), 0.4f, 1f, true));
            AppendStep(new StepWait(0.4f));
        }

        public void AddTargetInfo(TargetDestroyableInfo targetDestroyableInfo)
        {
            target = targetDestroyableInfo;
        }

        /// <summary>
        /// The attack type is ignored; GetAttackType always reports NONE.
        /// </summary>
        public void SetAttackType(TaskConfig.TASK_ATTACK_TYPE value)
        {

        }

        public TaskConfig.TASK_ATTACK_TYPE GetAttackType()
        {
            return TaskConfig.TASK_ATTACK_TYPE.NONE;
        }

        /// <summary>
        /// Fallback search. Averages the positions of all active living enemies and finds the
        /// walkable tile farthest from that centroid. It keeps only walkable tiles more than half
        /// that distance away that also have a walkable neighbour, then picks one at random: with a
        /// farthest distance of 10, tiles beyond 5 qualify. Returns null when none remain.
        /// </summary>
        GridNode FindGridNode()
        {
            IList<INodeDestroyable> enemies = (item as INodeDestroyable).GetAllEnemyActiveAlive();
            Vector3 center = Vector3.zero;
            foreach (INodeDestroyable enemy in enemies)
            {
                center += enemy.Position;
            }
            center /= enemies.Count;

            List<GridNode> nodes = BattleManager.GridManager.GetGrid((item as INodeControllable).GetGrid()).GetNodes().Where(p => p.Walkable == true).ToList();
            float maxDistance = 0f;
            foreach (GridNode node in nodes)
            {
                float distance = Vector3.Distance(center, node.Position);
                if (distance > maxDistance)
                {
                    maxDistance = distance;
                }
            }
            nodes = nodes.Where(p => Vector3.Distance(center, p.Position) > maxDistance / 2f && ((ZenveVik.Utils.BFS.IBFSNode<GridNode>)p).GetBFSConnectedNodes().ToList().FindAll(n => n.Walkable == true).Count > 0).ToList();
            if (nodes.Count <= 0) return null;
            return nodes[UnityEngine.Random.Range(0, nodes.Count)];
        }

        /// <summary>
        /// Preferred search: walkable tiles within 5 units of the nearest allied cryptek that have
        /// a walkable neighbour, reduced by GetSafest to one tile; returns null with no cryptek
        /// ally or no such tile.
        /// </summary>
        ZenveVik.Utils.BFS.IBFSNode<GridNode> FindGridNodeNearCryptek()
        {
            IList<INodeControllable> allies = item.GetPlayer().GetAllAllyActiveAlive();
            List<GridNode> crypteks = allies.ToList().FindAll(n => n is NodeNecronCryptek).ConvertAll(n => n.GridNode);
            if (crypteks.Count <= 0) return null;

            List<GridNode> nodes = BattleManager.GridManager.GetGrid((item as INodeControllable).GetGrid()).GetNodes().ToList();
            nodes = nodes.FindAll(n => n.Walkable == true && GetMinDistance(n, crypteks) < 5f && HasFreeNodeNearby(n));
            if (nodes.Count <= 0) return null;
            return GetSafest(nodes);
        }

        /// <summary>
        /// Smallest straight-line distance from node to any listed tile; an empty list would yield
        /// float.MaxValue, but the only caller passes a non-empty cryptek list.
        /// </summary>
        float GetMinDistance(GridNode node, List<GridNode> nodes)
        {
            float distance = float.MaxValue;
            foreach (GridNode gridNode in nodes)
            {
                float distanceBetween = Vector3.Distance(node.Position, gridNode.Position);
                if (distanceBetween < distance)
                {
                    distance = distanceBetween;
                }
            }
            return distance;
        }

        /// <summary>
        /// True when at least one BFS neighbour of the tile is walkable.
        /// </summary>
        bool HasFreeNodeNearby(GridNode node)
        {
            return ((ZenveVik.Utils.BFS.IBFSNode<GridNode>)node).GetBFSConnectedNodes().Count(n => n.Walkable == true) > 0;
        }

        /// <summary>
        /// Picks the tile whose nearest active living enemy is farthest away: nearest-enemy
        /// distances of 3 and 6 select the second tile. Ties keep the earlier tile. With no enemies
        /// the first tile wins because its distance stays float.MaxValue, and null comes back only
        /// if every distance is 0.
        /// </summary>
        GridNode GetSafest(List<GridNode> nodes)
        {
            GridNode selectedNode = null;
            float min = 0;
            IList<INodeControllable> enemies = item.GetPlayer().GetAllEnemyActiveAlive();
            foreach(GridNode gridNode in nodes)
            {
                float distance = float.MaxValue;
                foreach (INodeControllable enemy in enemies)
                {
                    distance = Mathf.Min(distance, Vector3.Distance(gridNode.Position, enemy.Position));
                }
                if(distance > min)
                {
                    min = distance;
                    selectedNode = gridNode;
                }
            }
            return selectedNode;
        }

    }
}
