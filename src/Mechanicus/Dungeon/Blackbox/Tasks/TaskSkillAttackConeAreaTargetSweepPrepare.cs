/*
 * Prepare stage for cone sweep skills: reuses the cone-targets preparation and, when configuring
 * the execute task, hands over the inherited target position.
 */
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public abstract class TaskSkillAttackConeAreaTargetSweepPrepare : TaskSkillAttackConeAreaTargetsPrepare
    {
        protected TaskSkillAttackConeAreaTargetSweepPrepare()
        {
        }

        protected TaskSkillAttackConeAreaTargetSweepPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        {
        }

        protected override void AddAdditionnalInfo(ITaskNodeSkillableSkillAttack task)
        {
            // The position becomes the direction the sweep is centred on in the execute task.
            TaskSkillAttackConeAreaTargetSweepExecute taskAttack = task as TaskSkillAttackConeAreaTargetSweepExecute;
            taskAttack.SetTargetPoint(targetPosition);
        }
    }

}
