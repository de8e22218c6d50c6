/*
 * Preparation for the chained cone attack; both constructors forward to
 * TaskSkillAttackSingleTargetChainConeAreaPrepare, and no chain rule is changed.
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
    public class TaskSkillTaserGoadPrepare : TaskSkillAttackSingleTargetChainConeAreaPrepare {

        public TaskSkillTaserGoadPrepare() : base() { }

        public TaskSkillTaserGoadPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) {
        }

    }
}
