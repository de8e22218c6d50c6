/*
 * Uses the base skill preparation unchanged for this skill; both constructors only forward to the
 * base.
 */
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using I2.Loc;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillPactOfTheMachinePrepare : TaskINodeSkillableSkillPrepare
    {
        public TaskSkillPactOfTheMachinePrepare() : base() { }
        public TaskSkillPactOfTheMachinePrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }
    }
}
