/*
 * Scarab feeder mandibles preparation that adds nothing to TaskSkillAttackSingleTargetPrepare;
 * both constructors only pass through to the base.
 */
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillScarabsFeederMandiblesPrepare : TaskSkillAttackSingleTargetPrepare
    {
        public TaskSkillScarabsFeederMandiblesPrepare() {}

        public TaskSkillScarabsFeederMandiblesPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        {

        }
    }
}
