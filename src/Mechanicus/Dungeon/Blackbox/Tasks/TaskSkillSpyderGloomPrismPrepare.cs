/*
 * Preparation for the gloom prism skill with no behaviour beyond TaskINodeSkillableSkillPrepare;
 * its constructors forward to the base.
 */
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillSpyderGloomPrismPrepare : TaskINodeSkillableSkillPrepare
    {
        public TaskSkillSpyderGloomPrismPrepare()
        {
        }

        public TaskSkillSpyderGloomPrismPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable,
            skill)
        {
        }
    }
}
