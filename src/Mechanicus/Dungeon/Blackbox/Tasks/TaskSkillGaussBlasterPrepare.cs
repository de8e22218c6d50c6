/*
 * Prepare stage of the gauss blaster attack. It keeps all behaviour of the base single-target
 * attack prepare task and passes the unit and skill through.
 */
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillGaussBlasterPrepare : TaskSkillAttackSingleTargetPrepare
    {

        public TaskSkillGaussBlasterPrepare()
        { }

        public TaskSkillGaussBlasterPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        { }
    }
}
