/*
 * Single-target ranged attack execution for the particle caster. It uses
 * TaskSkillAttackSingleTargetExecute unchanged, with both constructors only forwarding.
 */
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillParticleCasterRangeExecute : TaskSkillAttackSingleTargetExecute
    {
        public TaskSkillParticleCasterRangeExecute(){}
        public TaskSkillParticleCasterRangeExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill){}
    }
}
