/*
 * Targeting phase for the defensive matrix skill. It reuses single-target attack preparation but
 * draws the grid radius in the ally colour and the aim line with the ally material.
 */
using System.Collections;

using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;

using ZenveVik.AssetLibrary;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillDefensiveMatrixPrepare : TaskSkillAttackSingleTargetPrepare
    {
        public TaskSkillDefensiveMatrixPrepare() { }

        public TaskSkillDefensiveMatrixPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        {
        }

        protected override IEnumerator Use()
        {
            // targetDestroyableInfo comes from the base class, and the execute task finishes
            // before base.Use runs.
            yield return Execute(new TaskSkillDefensiveMatrixExecute(item, skill, targetDestroyableInfo));
            yield return base.Use();
        }

        protected override Color GetGridNodeRadiusColor()
        {
            return ColorConstant.gridNodeAllyColor;
        }

        protected override Material GetAimMaterial()
        {
            return AssetLibrary.Get<HUDLibrary>().matLineAimTargetAlly;
        }
    }
}
