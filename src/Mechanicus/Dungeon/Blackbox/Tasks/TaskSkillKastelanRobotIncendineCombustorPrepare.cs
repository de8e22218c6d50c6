/*
 * Preparation for the Kastelan combustor sweep that adds nothing to
 * TaskSkillAttackSingleTargetConeAreaTargetSweepPrepare's cone area logic; both constructors
 * simply forward their arguments to the base.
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
    public class TaskSkillKastelanRobotIncendineCombustorPrepare : TaskSkillAttackConeAreaTargetSweepPrepare {

        public TaskSkillKastelanRobotIncendineCombustorPrepare() : base() { }

        public TaskSkillKastelanRobotIncendineCombustorPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) {
        }
    }
}
