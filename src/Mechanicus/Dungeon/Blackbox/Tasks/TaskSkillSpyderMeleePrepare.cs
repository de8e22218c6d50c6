/*
 * Spyder melee preparation: a plain TaskSkillAttackSingleTargetPrepare subclass whose constructors
 * only forward node and skill.
 */
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillSpyderMeleePrepare : TaskSkillAttackSingleTargetPrepare
    {
        public TaskSkillSpyderMeleePrepare() {}

        public TaskSkillSpyderMeleePrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        {

        }
    }
}
