/*
 * Abstract layer between the skill-prepare task and attack-prepare tasks such as the
 * line-through-targets one; it only forwards the node and skill through its constructors.
 */
using ZenveVik.Inputs;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Input;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public abstract class TaskSkillAttackPrepare : TaskINodeSkillableSkillPrepare
    {
        #region contructors
        protected TaskSkillAttackPrepare() { }

        protected TaskSkillAttackPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }
        #endregion

    }
}
