/*
 * Preparation for the scarab heal skill that adds no behaviour to TaskINodeSkillableSkillPrepare;
 * the two-argument constructor forwards node and skill, and the empty one relies on the base's
 * parameterless constructor.
 */
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillScarabsHealPrepare : TaskINodeSkillableSkillPrepare
    {
        public TaskSkillScarabsHealPrepare() { }

        public TaskSkillScarabsHealPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        {

        }
    }
}
