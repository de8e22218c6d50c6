/*
 * Preparation for a single-target circle area attack that keeps the base rules except for one
 * flag.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks {
    public class TaskSkillKataphronTorsionCannonPrepare : TaskSkillAttackSingleTargetCircleAreaPrepare {

        public TaskSkillKataphronTorsionCannonPrepare() : base() { }

        public TaskSkillKataphronTorsionCannonPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) {
        }

        /// <summary>
        /// Returning true makes the base class chain its area on the main target.
        /// </summary>
        protected override bool ChainOnTheMainTarget() {
            return true;
        }
    }
}
