/*
 * Prepares the same cone-area multi-projectile attack as its base and passes the prepare step's
 * node search on to the execute task.
 */
using UnityEngine;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using ZenveVik.PathFinding;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public abstract class TaskSkillAttackConeAreaTargetMultiProjectilesPrepare : TaskSkillAttackConeAreaTargetsPrepare
    {
        protected TaskSkillAttackConeAreaTargetMultiProjectilesPrepare() { }

        protected TaskSkillAttackConeAreaTargetMultiProjectilesPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        {
        }

        protected override void AddAdditionnalInfo(ITaskNodeSkillableSkillAttack task)
        {
            // The execute task needs this search for its free-node volley, so it is handed over
            // here.
            var executeTask = task as TaskSkillAttackConeAreaTargetMultiProjectilesExecute;

            executeTask.SetSearch(search);
        }
    }
}
