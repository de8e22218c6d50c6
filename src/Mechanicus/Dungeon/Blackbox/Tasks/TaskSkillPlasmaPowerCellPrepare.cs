/*
 * Prepare task for the Plasma Power Cell skill that adds only constructors, so all of its aiming
 * and use behavior comes from TaskINodeSkillableSkillPrepare.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillPlasmaPowerCellPrepare : TaskINodeSkillableSkillPrepare
    {
        public TaskSkillPlasmaPowerCellPrepare()
        {
        }

        public TaskSkillPlasmaPowerCellPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        {
        }
    }
}
