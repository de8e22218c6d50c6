/*
 * Single-target attack preparation with no overrides: both constructors call the matching
 * TaskSkillAttackSingleTargetPrepare constructor, and all target choice and validation stay in
 * that base class.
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
    public class TaskSkillGalvanicRiflePrepare : TaskSkillAttackSingleTargetPrepare {

        public TaskSkillGalvanicRiflePrepare()
            : base() { }

        public TaskSkillGalvanicRiflePrepare(INodeSkillable nodeSkillable, ISkill skill)
            : base(nodeSkillable, skill) {
        }

    }
}
