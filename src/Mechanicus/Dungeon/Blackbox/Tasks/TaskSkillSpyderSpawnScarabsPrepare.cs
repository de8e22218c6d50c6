/*
 * Preparation for the spawn-scarabs skill that adds no behaviour to
 * TaskINodeSkillableSkillPrepare; the two-argument constructor forwards node and skill, and the
 * empty constructor relies on the base's parameterless one.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Data;
using Mechanicus.Dungeon.Vfxs;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillSpyderSpawnScarabsPrepare : TaskINodeSkillableSkillPrepare
    {
        public TaskSkillSpyderSpawnScarabsPrepare() {}

        public TaskSkillSpyderSpawnScarabsPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        {

        }
    }
}
