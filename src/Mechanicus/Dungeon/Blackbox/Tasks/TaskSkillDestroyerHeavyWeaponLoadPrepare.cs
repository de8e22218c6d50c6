/*
 * Prepare stage for the heavy destroyer's weapon-loading skill. It adds nothing to the base skill
 * prepare task and only passes the unit and skill through.
 */
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillDestroyerHeavyWeaponLoadPrepare : TaskINodeSkillableSkillPrepare
    {

        public TaskSkillDestroyerHeavyWeaponLoadPrepare()
        { }

        public TaskSkillDestroyerHeavyWeaponLoadPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(
            nodeSkillable, skill)
        { }
    }
}
