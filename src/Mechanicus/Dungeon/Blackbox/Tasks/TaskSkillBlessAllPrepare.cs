/*
 * Prepare task for this skill with no behaviour of its own; it passes the skill user and skill
 * straight to the shared prepare base.
 */
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillBlessAllPrepare : TaskINodeSkillableSkillPrepare
    {
        public TaskSkillBlessAllPrepare() { }

        public TaskSkillBlessAllPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        {
        }
    }
}
