/*
 * Runs a node's counter reactions against target, the node that attacked it. item must also be an
 * INodeDestroyable and an INodeBuffable, and both sides must be alive; otherwise nothing happens.
 * Buffs then select up to three reactions, checked in this order: executing a tagged skill, moving
 * toward the target, and a counter attack with the best base attack whose skill has counter
 * behaviour. Each reaction is checked separately, so several can run in one call. The
 * counter-attack buff is consumed through a use task before that attack runs.
 */
using System.Collections;
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskNodeSkillableCounterAttack : TaskItem<INodeSkillable>
    {
        private readonly INodeDestroyable target;
        private INodeDestroyable nodeDestroyable;
        private INodeBuffable nodeBuffable;


        public TaskNodeSkillableCounterAttack(INodeSkillable nodeSkillable, INodeDestroyable target) : base(nodeSkillable)
        {
            this.target = target;
        }

        public override IEnumerator Execute()
        {
            nodeDestroyable = item as INodeDestroyable;
            nodeBuffable = item as INodeBuffable;

            // Either failed as-cast ends the task silently.
            if (nodeDestroyable == null || nodeBuffable == null)
            {
                yield break;
            }

            // If either the countering node or its target is dead, no reaction runs.
            if (SearchINodeDestroyableConstraints.Dead(nodeDestroyable) || SearchINodeDestroyableConstraints.Dead(target))
            {
                yield break;
            }

            BuffCounterExecuteSkill counterExecuteSkill = nodeBuffable.GetBuffs().Get<BuffCounterExecuteSkill>();
            if (counterExecuteSkill != null)
            {
                yield return CounterSkill(nodeBuffable as INodeControllable, counterExecuteSkill);
            }
            
            if (nodeBuffable.GetBuffs().Get<BuffCounterMove>() != null)
            {
                yield return CounterMove(target);
            }
            
            // Without the counter-attack buff the task ends here, after any skill or move
            // reaction.
            if (nodeBuffable.GetBuffs().Get<BuffCounterAttack>() == null)
            {
                yield break;
            }

            TargetDestroyableInfo selectedTargetDestroyableInfo;
            // Only skills that have a SkillBehaviourCounter are candidates. The target info for
            // the chosen skill comes back through the out parameter and is passed on to the attack
            // task.
            ISkill selectedSKill = item.GetBestBaseAttackOn(target, out selectedTargetDestroyableInfo, s => s.Get<SkillBehaviourCounter>() != null);

            if (selectedSKill == null)
            {
                yield break;
            }

            yield return CounterAttack(selectedSKill, selectedTargetDestroyableInfo);
        }
        
        private IEnumerator CounterSkill(INodeControllable source, BuffCounterExecuteSkill counterExecuteSkillBuff)
        {
            Debug.LogWarning(counterExecuteSkillBuff.skillTag);
            var skill = source.GetSkills().Get(counterExecuteSkillBuff.skillTag);
            Debug.Log(skill);
            // The skill runs only when CanExecute(false) returns ERROR.NONE. Otherwise it is
            // skipped and Execute goes on to the move and attack checks.
            if (skill.GetInfo().CanExecute(false) != ActionErrorConfig.ERROR.NONE)
            {
                yield break;  
            }
            var task = skill.GetBehaviourTask().GetTaskExecute();
            yield return Execute(task);
        }

        private IEnumerator CounterAttack(ISkill selectedSkill, TargetDestroyableInfo targetDestroyableInfo)
        {
            AddAction(new ActionINodeSkillableCounterAttack(item));
            // The buff is used before the attack task is built, and that task is marked as a
            // COUNTER_ATTACK.
            yield return Execute(new TaskINodeBuffableUse(nodeBuffable, nodeBuffable.GetBuffs().Get<BuffCounterAttack>()));
            var task = selectedSkill.GetBehaviourTask().GetTaskAttackExecute();
            task.AddTargetInfo(targetDestroyableInfo);
            task.SetAttackType(TaskConfig.TASK_ATTACK_TYPE.COUNTER_ATTACK);
            yield return Execute(task);
        }

        private IEnumerator CounterMove(INodeDestroyable target)
        {
            // Only a NodeNecronLychguardShield plays its dialog, then waits for the timeline to
            // empty before moving.
            var lychguard = item as NodeNecronLychguardShield;
            if (lychguard != null)
            {
                yield return Execute(new TaskBattleDialogLychguardShieldCounterAttack(lychguard));
                yield return WaitUntilTimelineEmpty.Default;
            }
            
            // No move happens when the node is already within 1.5 units of the target.
            if (Vector3.Distance(item.GetCenterPosition(), target.GetCenterPosition()) < 1.5f)
            {
                yield break;
            }
            // Searches outward from the target's grid node for walkable cells within 1.5, sized
            // for this node.
            var bfsWalkableNodes = new BFSGridNode(target.GridNode, item.GetSize(), true) {distance = 1.5f};
            bfsWalkableNodes.AddConstraint(BFSGridNodeUtils.ConstraintWalkable);
            bfsWalkableNodes.Calculate();
            float distance = float.MaxValue;
            GridPath selectedPath = null;

            // Keeps the shortest path found. Only strictly longer paths are skipped, so a tie
            // replaces the earlier pick. For example, distances 4, 3, 3 select the last 3-path.
            foreach (var data in bfsWalkableNodes.GetNodesData())
            {
                var path = GridPath.CalculatePath(item as INodeMovable, item.GridNode.GetGrid(), item.GridNode, data.node);
                float distanceMax = path.GetDistance();
                if (distance < distanceMax)
                {
                    continue;
                }
                distance = distanceMax;
                selectedPath = path;
            }

            if (selectedPath != null)
            {
                // The path is cut to the node's AttributeMovementRangeMax, so the node may stop
                // short of the target, and the move runs as a free move.
                selectedPath.Cut(item.GetAttributes().GetValue<Data.Attributes.AttributeMovementRangeMax>(), true);
                selectedPath.ApplyModifiers((item as INodeMovable).GetSeeker());
                var move = new TaskINodeSkillableMove(item, item.GetSkills().Get(Data.Skills.SkillBehaviourTag.TAG.MOVE), selectedPath);
                move.SetFreeMove(true);
                yield return Execute(move);
            }
        }
    }
}
