/*
 * Lets a hacker choose a tactical-point collectable to study, previewing how much cognition it
 * would give. Initialize reads the skill's maximum gain, runs the target search and caches each
 * target's info, keyed by its node, then highlights the targets and the searched grid nodes. Hover
 * and select handlers look nodes up in that cache, so only searched targets respond. A valid
 * selection runs the execute task and then the skill end task in order. Deactivate, and any new
 * Initialize, remove the highlights left by the previous search.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZenveVik.Inputs;
using I2.Loc;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Blackbox;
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
    public class TaskSkillStudyOfPainPrepare : TaskINodeSkillableSkillPrepare, ITaskInitializable
    {
        /// <summary>
        /// Built in Initialize; because Dictionary.Add is used, each target node may appear only
        /// once in the search results.
        /// </summary>
        private readonly Dictionary<INodeTacticalPointCollectable, TargetTacticalPointCollectableInfo> cachedTargetInfos = new Dictionary<INodeTacticalPointCollectable, TargetTacticalPointCollectableInfo>();

        private INodeTacticalPointCollectable lastNodeCollectable;
        private TargetTacticalPointCollectableSearch search;
        private TargetTacticalPointCollectableInfo targetCollectableInfo;

        /// <summary>
        /// The Max of the first researcher value. It is used only to cap the hover preview, while
        /// execution rolls every value.
        /// </summary>
        private int skillCognitionPointCollect;
        public TaskSkillStudyOfPainPrepare(){}
        public TaskSkillStudyOfPainPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        {
        }

        public override IEnumerator Execute()
        {
            yield return base.Execute();
        }

        IEnumerator ITaskInitializable.Initialize()
        {
			var bhvTarget = skill.Get<SkillBehaviourTarget>();
			// The preview uses this fixed maximum, so the shown amount can differ from what the
			// execute task's random rolls collect.
			skillCognitionPointCollect = ((ITargetResearcher)bhvTarget.GetDefaultInfo()).GetValues().First().GetValue().Max;
	        // This clears highlights left by an earlier search before the cache and search are
	        // rebuilt.
	        this.HideUI();
            cachedTargetInfos.Clear();

			var hacker = item as INodeHacker;
			// When the caster is not a hacker, search stays unset, no targets are cached, and
			// HideUI does nothing.
			if (hacker != null)
			{
				search = new TargetTacticalPointCollectableSearch(hacker, skill.Get<SkillBehaviourTarget>().GetDefaultInfo());
				search.SearchTarget(true);
				foreach (var target in search.GetTargets())
				{
					// Each info is keyed by its target node, so GetTargetInfo can find it from the
					// node that input reports.
					cachedTargetInfos.Add(target.GetTarget(), target);
				}
				ShowUI();
			}

            yield break;
        }

        public override void Activate()
        {
            base.Activate();
            InputManager.Get<InputContextControlSkill, InputInterpreterINodeTacticalPointCollectable>().OnHovered += OnHovered;
            InputManager.Get<InputContextControlSkill, InputInterpreterINodeTacticalPointCollectable>().OnSelected += OnSelected;
            // Interact subtasks are switched off so clicks reach this target selection.
            BlackboxManager.Deactivate(TaskConfig.SUBTASK_TYPE.INTERACT);
        }

        public override void Deactivate()
        {
            base.Deactivate();
            InputManager.Get<InputContextControlSkill, InputInterpreterINodeTacticalPointCollectable>().OnHovered -= OnHovered;
            InputManager.Get<InputContextControlSkill, InputInterpreterINodeTacticalPointCollectable>().OnSelected -= OnSelected;
            this.HideUI();
        }

        private void HideMainTargets()
        {
            foreach (var info in search.GetTargets())
            {
                this.AppendStep(new StepHUDINodeUnSelect(info.GetTarget()));
                this.AppendStep(new StepHUDINodeUnSelectServoskull(info.GetTarget()));
            }
        }

        private void OnSelected(INodeTacticalPointCollectable nodeCollectable)
        {
            if (nodeCollectable != null)
            {
                // The clicked node is unhovered before any check, even when the click is then
                // rejected.
                this.AppendStep(new StepHUDINodeUnHover(nodeCollectable));
            }
            targetCollectableInfo = this.GetTargetInfo(nodeCollectable);
			// A node not in the cache is ignored without any error message.
			if (targetCollectableInfo == null) return;
            // A full cognition gauge is checked before the available points, and either failure
            // only shows a message on the caster.
            if (SearchNodePlayerConstraints.IsCognitionGaugeFull())
			{
				AppendStep(new StepHUDINodeTextInfoShow(item, 1.3f).SetLine3(I2LocalizationManager.Format(ScriptLocalization.Effects.HUD_Error_Cognition_Full), ColorConstant.cognitionUIColor));
				return;
			}
            var nbTacticalPoint = SearchINodeTacticalPointCollectableConstraints.GetTacticalPointCollectable(item as INodeHacker, targetCollectableInfo.GetTarget());

            if (nbTacticalPoint == 0)
            {
				AppendStep(new StepHUDINodeTextInfoShow(item, 1.3f).SetLine3(I2LocalizationManager.Format(ScriptLocalization.Effects.HUD_Error_Cognition_Nothing_To_Collect), ColorConstant.cognitionUIColor));
                return;
            }
			
			Camera.main.gameObject.SafePlayOneShotAttached("event:/UI/M_UI_EnemySelection");
			// Do runs the collection and then ends the skill, in that order.
			this.StartBlackboxRoutine(this.Do());
        }

        private void ShowUI()
        {
            foreach (var info in search.GetTargets())
            {
                this.AppendStep(new StepHUDINodeSelect(info.GetTarget()));
                this.AppendStep(new StepHUDINodeSelectServoskull(info.GetTarget()));
            }
			// The searched grid nodes are tinted with the cognition color, and HideUI hides the
			// same node set.
			this.AppendStep(new StepHUDGridRadiusNodeShow(search.GetNodes(), node => node.SetColor(ColorConstant.cognitionWorldColor)));
        }

        private void HideUI()
        {
            // When there is no search there is nothing to hide, for example on the first
            // Initialize or for a non-hacker caster.
            if (this.search == null) return;
            this.HideMainTargets();
            this.AppendStep(new StepUIMouseInfoHide());

            if (this.lastNodeCollectable != null)
            {
                this.AppendStep(new StepHUDINodeUnHover(this.lastNodeCollectable));
                this.AppendStep(new StepHUDINodeTextInfoForceHide(this.lastNodeCollectable));
            }

            if (this.search != null)
            {
                this.AppendStep(new StepHUDGridRadiusNodeHide(this.search.GetNodes()));
            }
        }
        
        private void OnHovered(INodeTacticalPointCollectable nodeCollectable)
        {
            // The previous hover is cleared before the new node is checked.
            if (this.lastNodeCollectable != null)
            {
                this.AppendStep(new StepHUDINodeUnHover(this.lastNodeCollectable));
                this.AppendStep(new StepHUDINodeTextInfoForceHide(this.lastNodeCollectable));
            }

			if (nodeCollectable == null)	
                return;
            
            // This is recorded even for a node that is not a target, so Deactivate still clears
            // its hover.
            this.lastNodeCollectable = nodeCollectable;
            if (this.GetTargetInfo(nodeCollectable) != null)
            {
                this.AppendStep(new StepHUDINodeHover(nodeCollectable));
				var collectLimit = SearchNodePlayerConstraints.GetEmptyCognition();
				if (skillCognitionPointCollect < collectLimit)
					collectLimit = skillCognitionPointCollect;
				// The cap is the smaller of the empty cognition and the skill maximum. With 3
				// empty and a skill max of 5 the cap is 3, so a node holding 7 shows 3 and one
				// holding 2 shows 2.
				var maxCollect = Mathf.Clamp(nodeCollectable.GetTacticalPoint(), 0, collectLimit);

                this.AppendStep(new StepHUDINodeTextInfoShow(nodeCollectable, -1)
	                .SetLine1(I2LocalizationManager.Format(ScriptLocalization.Effects.HUD_Gain_Cognition, maxCollect), ColorConstant.cognitionUIColor));
            }
        }

		private IEnumerator Do()
		{
			// The target info chosen in OnSelected is passed to the execute task.
			yield return this.Execute(new TaskSkillStudyOfPainExecute(item, skill, targetCollectableInfo));
			yield return this.Execute(new TaskINodeSkillableSkillEnd(item, skill));
		}
		
        private TargetTacticalPointCollectableInfo GetTargetInfo(INodeTacticalPointCollectable nodeDestroyable)
        {
            if (nodeDestroyable == null) return null;
            // A miss leaves info at its default of null, which callers treat as "not a target".
            this.cachedTargetInfos.TryGetValue(nodeDestroyable, out var info);
            return info;
        }
    }
}
