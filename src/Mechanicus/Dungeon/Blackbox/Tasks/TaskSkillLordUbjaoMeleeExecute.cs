/*
 * Single-target melee attack execution for Lord Ubjao. It adds no members, so all of its behavior
 * comes from TaskSkillAttackSingleTargetExecute, and both constructors only forward to the base.
 */
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using UnityEngine;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Vfxs;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillLordUbjaoMeleeExecute : TaskSkillAttackSingleTargetExecute
    {
        public TaskSkillLordUbjaoMeleeExecute(){}
        public TaskSkillLordUbjaoMeleeExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill){}
    }
}
