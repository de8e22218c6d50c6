/*
 * Prepare stage of the flayed one claws attack. It keeps all behaviour of the base single-target
 * attack prepare task and only passes the unit and skill through.
 */
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillFlayedOneClawsPrepare : TaskSkillAttackSingleTargetPrepare
    {

        public TaskSkillFlayedOneClawsPrepare()
        { }

        public TaskSkillFlayedOneClawsPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        { }
    }
}
