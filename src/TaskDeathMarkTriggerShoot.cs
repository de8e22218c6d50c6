/*
 * Fires a death mark's SYNAPTIC_DISINTEGRATOR skill at a unit passed in through the area-trigger
 * interface. SetINodeSkillable must be called before Execute, because Execute reads the target set
 * there. The attack runs only while the skill's equipment has uses left this turn. After firing,
 * the death mark turns back toward its configured look direction, and overwatch is deactivated
 * once the uses reach zero.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using ZenveVik.PathFinding;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Helpers;

public class TaskDeathMarkTriggerShoot : Task, ITaskIAreaTrigger
{
    NodeNecronDeathMark deathMark;

    INodeDestroyable target;
    
    public TaskDeathMarkTriggerShoot(NodeNecronDeathMark deathMark) : base()
    {
        this.deathMark = deathMark;
    }

    public void SetINodeSkillable(INodeSkillable nodeSkillable)
    {
        // A skill holder that isn't an INodeDestroyable leaves target null.
        target = nodeSkillable as INodeDestroyable;
        Debug.Log("Target: " + target);
    }

    public override IEnumerator Execute()
    {
        yield return WaitUntilTimelineEmpty.Default;

        ISkill skill = deathMark.data.skills.Get(SkillBehaviourTag.TAG.SYNAPTIC_DISINTEGRATOR);

        // The aim point is the target's first hit point expressed as an offset from the target's
        // own transform.
        Vector3 relativeTargetPoint = target.GetHitPoints().First().position - target.Get().transform.position;

        TargetDestroyableInfo info = new TargetDestroyableInfo(deathMark, ((INode)deathMark.Node).GridNode, target, new List<Vector3>() { relativeTargetPoint });
        info.SetResearcher(skill.Get<SkillBehaviourTarget>().GetDefaultInfo());
        ITaskNodeSkillableSkillAttack task = skill.GetBehaviourTask().GetTaskAttackExecute();

        if (skill.GetEquipment().GetRemainingUseInTurn() > 0)
        {
            task.AddTargetInfo(info);
            task.SetAttackType(TaskConfig.TASK_ATTACK_TYPE.NORMAL);
            yield return Execute(task);

            AppendStep(new StepINodeLookAt(deathMark, deathMark.Node.pivot.position + deathMark.data.lookAtDir));

            // Checked again after the attack, because the attack can use up the last remaining
            // use.
            if (skill.GetEquipment().GetRemainingUseInTurn() == 0)
            {
                yield return Execute(new TaskNodeNecronDeathMarkOverwatchDeactive(deathMark));
            }
        }
    }
}
