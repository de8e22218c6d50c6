using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// TaskSkillWeaponCostFreePrepare.
    /// </summary>
    public class TaskSkillWeaponCostFreePrepare : TaskINodeSkillableSkillPrepare
    {
        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="Mechanicus.Dungeon.Blackbox.Tasks.TaskSkillWeaponCostFreePrepare"/> class.
        /// </summary>
        public TaskSkillWeaponCostFreePrepare()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="TaskSkillWeaponCostFreePrepare"/> class.
        /// </summary>
        /// <param name="nodeSkillable">Node skillable.</param>
        /// <param name="skill">Skill.</param>
        public TaskSkillWeaponCostFreePrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        {
        }
    }
}
