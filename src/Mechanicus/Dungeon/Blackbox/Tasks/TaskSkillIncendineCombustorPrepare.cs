/*
 * Keeps all behaviour of TaskSkillAttackConeAreaTargetSweepPrepare. Its second constructor only
 * forwards the skill owner and the skill to the base, and the execute counterpart supplies the
 * effect, speed and origin point.
 */
using UnityEngine;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;

using Sirenix.Utilities;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;
using Core = Mechanicus.Dungeon.Config.NodeConfig;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillIncendineCombustorPrepare : TaskSkillAttackConeAreaTargetSweepPrepare
    {
        public TaskSkillIncendineCombustorPrepare()
        {
        }

        public TaskSkillIncendineCombustorPrepare(
            INodeSkillable nodeSkillable,
            ISkill skill) : base(
            nodeSkillable,
            skill)
        {
        }
    }
}
