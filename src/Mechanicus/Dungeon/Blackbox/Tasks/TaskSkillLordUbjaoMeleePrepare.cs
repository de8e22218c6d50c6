/*
 * Prepare stage of Lord Ubjao's melee attack. It adds nothing to
 * TaskSkillAttackSingleTargetPrepare, whose behavior it uses unchanged.
 */
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillLordUbjaoMeleePrepare : TaskSkillAttackSingleTargetPrepare
    {
        public TaskSkillLordUbjaoMeleePrepare(){}
        public TaskSkillLordUbjaoMeleePrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill){}
    }
}
