/*
 * Spyder melee execution: a plain TaskSkillAttackSingleTargetExecute subclass whose constructors
 * only forward node and skill.
 */
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillSpyderMeleeExecute : TaskSkillAttackSingleTargetExecute
    {
        public TaskSkillSpyderMeleeExecute() { }

        public TaskSkillSpyderMeleeExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        {
        }
    }
}
