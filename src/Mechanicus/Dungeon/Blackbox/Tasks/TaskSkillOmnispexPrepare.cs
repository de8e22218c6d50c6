/*
 * Aiming phase of the Omnispex skill, reusing the single-target attack prepare with ally colors
 * for the radius and aim line; on use it runs the Omnispex execute task on the chosen target
 * before the base use steps.
 */
using System.Collections;
using ZenveVik.AssetLibrary;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillOmnispexPrepare : TaskSkillAttackSingleTargetPrepare
    {
        public TaskSkillOmnispexPrepare()
        {
        }

        public TaskSkillOmnispexPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        {
        }

        protected override IEnumerator Use()
        {
            // The Omnispex effects and buffs finish before base.Use runs.
            yield return Execute(new TaskSkillOmnispexExecute(item, skill, targetDestroyableInfo));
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
