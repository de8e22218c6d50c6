/*
 * Prepare task for the electric generator skill with no behaviour of its own; it only hands the
 * skillable node and skill to TaskINodeSkillableSkillPrepare.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillElectricGeneratorPrepare : TaskINodeSkillableSkillPrepare
    {
        public TaskSkillElectricGeneratorPrepare()
        {
        }

        public TaskSkillElectricGeneratorPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        {
        }
    }
}
