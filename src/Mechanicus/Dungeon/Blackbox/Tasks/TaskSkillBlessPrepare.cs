/*
 * Prepares a targeted bless skill. On initialization it searches the destroyable targets reachable
 * with the skill's default target info, then highlights them together with a radius marker and the
 * grid nodes in range. While active, it listens to hover and select events from the skill input
 * context: hovering a target in range makes it the current target, and selecting that same target
 * starts TaskSkillBlessExecute on it. Deactivate unsubscribes from those events and reverses the
 * highlights.
 */
using System.Collections;
using System.Collections.Generic;
using ZenveVik.AssetLibrary;
using ZenveVik.Inputs;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.Input;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// TaskSkillBlessPrepare.
    /// </summary>
    public class TaskSkillBlessPrepare : TaskINodeSkillableSkillPrepare, ITaskInitializable
    {
        /// <summary>
        /// Filled by Initialize; OnHovered only accepts nodes listed here, so hovers are ignored
        /// until Initialize has run.
        /// </summary>
        private List<TargetDestroyableInfo> targetsInRange = new List<TargetDestroyableInfo>();

        private TargetDestroyableSearch targetSearch;
        /// <summary>
        /// The hovered node that is in range, or null once the hover has left it.
        /// </summary>
        private INodeControllable currentTarget;

        /// <summary>
        /// Execute this instance.
        /// </summary>
        public override IEnumerator Execute()
        {
            yield return base.Execute();
        }

        IEnumerator ITaskInitializable.Initialize()
        {
            // The search uses the skill's default target info, the same info whose range sizes the
            // radius marker.
            targetSearch = new TargetDestroyableSearch(item, skill.Get<SkillBehaviourTarget>().GetDefaultInfo());
            targetSearch.SearchTarget();
            targetsInRange = targetSearch.GetTargets();
            ShowUI();
            yield break;
        }

        /// <summary>
        /// Activate this instance.
        /// </summary>
        public override void Activate()
        {
            base.Activate();
            InputManager.Get<InputContextControlSkill, InputInterpreterINodeControllable>().OnHovered += OnHovered;
            InputManager.Get<InputContextControlSkill, InputInterpreterINodeControllable>().OnSelected += OnSelected;

            // Interact subtasks are deactivated while this task handles input.
            BlackboxManager.Deactivate(TaskConfig.SUBTASK_TYPE.INTERACT);
        }

        /// <summary>
        /// Deactivate this instance.
        /// </summary>
        public override void Deactivate()
        {
            base.Deactivate();
            // Removing the same handlers keeps a later Activate from adding a second subscription.
            InputManager.Get<InputContextControlSkill, InputInterpreterINodeControllable>().OnHovered -= OnHovered;
            InputManager.Get<InputContextControlSkill, InputInterpreterINodeControllable>().OnSelected -= OnSelected;
            HideUI();
        }

        private void ShowUI()
        {
            AppendStep(new StepHUDINodeUnSelect(item));
            foreach (TargetDestroyableInfo info in targetSearch.GetTargets())
            {
                AppendStep(new StepHUDINodeSelect(info.GetTarget()));
            }

            // Scales the marker to the range's diameter. For example, a maximum range of 3 gives a
            // scale of (6, 1, 6), with height kept at 1.
            var scale = Vector3.one * skill.Get<SkillBehaviourTarget>().GetDefaultInfo().GetAreaRange().GetRange().Max * 2;
            scale.y = 1f;
            // The "Repair" key is what HideUI uses to hide this marker.
            AppendStep(new StepHUDObjectShow("Repair", AssetLibrary.Get<ShapeLibrary>().prefabSupportRadius, item.GetCenterPosition(), item.GetCenterPosition(), scale));
            AppendStep(new StepHUDGridRadiusNodeShow(targetSearch.GetNodes(), (HUDRadiusNode node) => { node.SetColor(ColorConstant.supportColor); }));
        }
        private void HideUI()
        {
            // Reverses ShowUI: the caster is selected again and every target is unselected.
            AppendStep(new StepHUDINodeSelect(item));
            foreach (TargetDestroyableInfo info in targetSearch.GetTargets())
            {
                AppendStep(new StepHUDINodeUnSelect(info.GetTarget()));
            }

            AppendStep(new StepHUDObjectHide("Repair"));
            if (currentTarget != null)
            {
                AppendStep(new StepHUDINodeUnHover(currentTarget));
            }
            if (targetSearch != null)
            {
                AppendStep(new StepHUDGridRadiusNodeHide(targetSearch.GetNodes()));
            }
        }

        private void OnSelected(INodeControllable obj)
        {
            // A select only counts on the node currently hovered, so selecting without hovering a
            // target in range does nothing.
            if (obj != null && currentTarget == obj)
            {
                StartBlackboxRoutine(Execute(new TaskSkillBlessExecute(item, skill, currentTarget)));
            }
        }

        private void OnHovered(INodeControllable obj)
        {
            // Clears the previous hover when the pointer moves to another node or to nothing.
            if (currentTarget != null && obj != currentTarget)
            {
                AppendStep(new StepHUDINodeUnHover(currentTarget));
                currentTarget = null;
            }

            // Only nodes found by the target search can become the current target.
            if (obj != null && targetsInRange.Exists(t => t.GetTarget() == obj))
            {
                currentTarget = obj;
                AppendStep(new StepHUDINodeHover(currentTarget));
            }
        }
    }

}
