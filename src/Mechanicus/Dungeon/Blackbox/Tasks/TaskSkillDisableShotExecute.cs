/*
 * Execute step for a single-target attack that overrides nothing, so targeting, hits and impacts
 * all come from TaskSkillAttackSingleTargetExecute, reached through either of the two forwarding
 * constructors.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks {
    public class TaskSkillDisableShotExecute : TaskSkillAttackSingleTargetExecute {

        public TaskSkillDisableShotExecute()
            : base() { }

        public TaskSkillDisableShotExecute(INodeSkillable nodeSkillable, ISkill skill)
            : base(nodeSkillable, skill) {
        }
    }
}
