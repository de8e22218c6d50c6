/*
 * Targeting phase for the battlefield optimization skill. It reuses the single-target attack
 * prepare with the ally colour for the grid radius and the ally aim line material. On use it runs
 * TaskSkillOptimizationOfBattlefiedExecute on the selected target info, then the base Use.
 * Main-target selection and text info stay as inherited.
 */
using System.Collections;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillOptimizationOfBattlefiedPrepare : TaskSkillAttackSingleTargetPrepare
    {
        public TaskSkillOptimizationOfBattlefiedPrepare()
        {
        }

        public TaskSkillOptimizationOfBattlefiedPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        {
        }

        protected override IEnumerator Use()
        {
            yield return Execute(new TaskSkillOptimizationOfBattlefiedExecute(item, skill, targetDestroyableInfo));

            yield return base.Use();
        }

        protected override Color GetGridNodeRadiusColor()
        {
            return ColorConstant.gridNodeAllyColor;
        }

        protected override Material GetAimMaterial()
        {
            return ZenveVik.AssetLibrary.AssetLibrary.Get<HUDLibrary>().matLineAimTargetAlly;
        }
    }
}
