/*
 * Neftusk's single-target melee execution, adding nothing to the base attack beyond its
 * constructors.
 */
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillLordNeftuskMeleeExecute : TaskSkillAttackSingleTargetExecute
    {
        public TaskSkillLordNeftuskMeleeExecute () {}

        public TaskSkillLordNeftuskMeleeExecute(Entities.INodeSkillable nodeSkillable, Data.Skills.ISkill skill): base(nodeSkillable, skill) {}
    }
}
