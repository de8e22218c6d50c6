/*
 * Prepare stage of the dispersion shield skill. It adds nothing, so its behavior is exactly that
 * of TaskINodeSkillableSkillPrepare.
 */
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillDispersionShieldPrepare : TaskINodeSkillableSkillPrepare
    {
        public TaskSkillDispersionShieldPrepare(){}
        public TaskSkillDispersionShieldPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill){}
    }
}
