/*
 * Neftusk's single-target melee preparation, adding nothing to the base preparation beyond its
 * constructors.
 */
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillLordNeftuskMeleePrepare : TaskSkillAttackSingleTargetPrepare
    {
        public TaskSkillLordNeftuskMeleePrepare () {}

        public TaskSkillLordNeftuskMeleePrepare(Entities.INodeSkillable nodeSkillable, Data.Skills.ISkill skill): base(nodeSkillable, skill) {}
    }
}
