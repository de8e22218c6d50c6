/*
 * Aiming phase of the Refractor Field Generator. On initialize it searches the area around the
 * user with the skill's default target info and shows a shield shape plus shield-colored radius
 * nodes, and Deactivate removes them again.
 */
using System.Collections;
using Mechanicus.Data.Constants;
using ZenveVik.AssetLibrary;
using ZenveVik.Inputs;
using ZenveVik.PathFinding;
using ZenveVik.Utils.Decals;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Input;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillRefractorFieldGeneratorPrepare : TaskINodeSkillableSkillPrepare, ITaskInitializable
    {
        private TargetDestroyableSearch search;

        public TaskSkillRefractorFieldGeneratorPrepare()
        {
        }

        public TaskSkillRefractorFieldGeneratorPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        {
        }

        public override IEnumerator Execute()
        {
            yield return base.Execute();
        }

        IEnumerator ITaskInitializable.Initialize()
        {
            // The old shield shape and radius nodes are hidden before the search object is
            // replaced, since HideUI reads the nodes of the current search.
            HideUI();

            search = new TargetDestroyableSearch(item, skill.Get<SkillBehaviourTarget>().GetDefaultInfo());
            search.SearchTarget();

            ShowUI();

            yield break;
        }

        public override void Activate()
        {
            base.Activate();
            BlackboxManager.Deactivate(TaskConfig.SUBTASK_TYPE.INTERACT);
        }

        public override void Deactivate()
        {
            base.Deactivate();
            HideUI();
        }

        private void ShowUI()
        {
            // The shape spans twice the range maximum on x and z with a fixed height of 1, so a
            // range maximum of 3 gives a size of 6 by 1 by 6.
            Vector3 size = Vector3.one * skill.Get<SkillBehaviourTarget>().GetDefaultInfo().GetAreaRange().GetRange().Max * 2;
            size.y = 1f;

            // The "Shield" key must match the one HideUI uses to remove this shape.
            AppendStep(new StepHUDObjectShow("Shield", AssetLibrary.Get<ShapeLibrary>().prefabShieldRadius, item.GetCenterPosition(), item.GetCenterPosition(), size));

            AppendStep(new StepHUDGridRadiusNodeShow(search.GetNodes(), (node) =>
            {

                node.SetColor(ColorConstant.shieldColor);
            }));
        }

        private void HideUI()
        {
            AppendStep(new StepHUDObjectHide("Shield"));

            if (search != null)
            {
                AppendStep(new StepHUDGridRadiusNodeHide(search.GetNodes()));
            }
        }
    }
}
