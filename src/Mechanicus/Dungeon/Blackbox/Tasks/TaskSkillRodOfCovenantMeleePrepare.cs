/*
 * Prepare stage of the rod of covenant melee attack. It adds nothing to
 * TaskSkillAttackSingleTargetPrepare and uses its behavior as-is.
 */
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillRodOfCovenantMeleePrepare : TaskSkillAttackSingleTargetPrepare
    {
        public TaskSkillRodOfCovenantMeleePrepare(){}
        public TaskSkillRodOfCovenantMeleePrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill){}
    }
}
