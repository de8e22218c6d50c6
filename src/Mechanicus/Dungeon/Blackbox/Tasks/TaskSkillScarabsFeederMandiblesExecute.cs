/*
 * Scarab feeder mandibles execution that adds nothing to TaskSkillAttackSingleTargetExecute; both
 * constructors only pass through to the base.
 */
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillScarabsFeederMandiblesExecute : TaskSkillAttackSingleTargetExecute
    {
        public TaskSkillScarabsFeederMandiblesExecute() { }

        public TaskSkillScarabsFeederMandiblesExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        {
        }
    }
}
