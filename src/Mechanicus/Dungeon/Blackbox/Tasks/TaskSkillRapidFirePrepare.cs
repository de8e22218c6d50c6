using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks {
    /// <summary>
    /// Prepare step with no overrides; both constructors forward to TaskINodeSkillableSkillPrepare.
    /// </summary>
    public class TaskSkillRapidFirePrepare : TaskINodeSkillableSkillPrepare {
        public TaskSkillRapidFirePrepare() : base() { }

        public TaskSkillRapidFirePrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) {
        }
    }
}
