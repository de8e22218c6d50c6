/*
 * Lets the player pick an allied techpriest to receive the stimulate buff, then hands the pick to
 * the execute task. Initialize builds the list of valid targets and caches the buff's damage,
 * critical and movement modifiers. It must run before Activate, because both the hover preview and
 * the selection check read that state. Activate hooks the skill input's hover and select events
 * and marks every target. Hovering a target shows the three buff gains, and selecting one plays
 * the skill sound and starts TaskSkillStimulateSelectExecute. Deactivate unhooks the events,
 * clears the markers and re-highlights the caster.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZenveVik.Inputs;
using I2.Loc;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Buffs;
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
	public class TaskSkillStimulateSelectPrepare : TaskINodeSkillableSkillPrepare, ITaskInitializable
    {
	    /// <summary>
	    /// Valid targets for this use of the skill, filled by Initialize; a node outside this list
	    /// gets no preview on hover and an error step on selection.
	    /// </summary>
	    private List<INodeControllable> targets = new List<INodeControllable>();

        /// <summary>
        /// Kept so its highlight and text can be cleared on the next hover and again on Deactivate.
        /// </summary>
        private INodeControllable lastNodeHovered;
	    private BuffStimulate buff;
	    /// <summary>
	    /// Modifiers cached from the buff; their raw values fill the three lines of the hover text.
	    /// </summary>
	    private AttributeDamage attrDamage;
	    private AttributeMovementRangeMax attrMovement;
	    private AttributeCritical attrCritical;

	    public TaskSkillStimulateSelectPrepare(){}
        public TaskSkillStimulateSelectPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        {
        }

		public override IEnumerator Execute()
		{
			yield return base.Execute();
		}

		IEnumerator ITaskInitializable.Initialize()
		{
			// Starts from every active, living ally of the caster's player.
			this.targets = SearchINodeControllableFactory.GetAllAllyActiveAlive(this.item.GetPlayer()).ToList();
			// Only techpriests stay, so other allies can't be hovered or chosen.
			this.targets.RemoveAll(a => !(a is NodeTechpriest));
			buff = skill.Get<SkillBehaviourTargetBuffable>().GetBuff<BuffStimulate>();
			// Each modifier is matched by type. If two modifiers share a type, the later one
			// replaces the earlier one, and modifiers of any other type are ignored.
			foreach (var attr in buff.GetModifiers())
			{
				var attrDamage = attr as AttributeDamage;
				if (attrDamage != null)
				{
					this.attrDamage = attrDamage;
					continue;
				} 
				var attrMovement = attr as AttributeMovementRangeMax;
				if (attrMovement != null)
				{
					this.attrMovement = attrMovement;
					continue;
				} 
				var attrCritical = attr as AttributeCritical;
				if (attrCritical != null)
				{
					this.attrCritical = attrCritical;
					continue;
				} 
			}
			yield break;
		}

		public override void Activate()
        {
            base.Activate();
            // Both handlers are removed in Deactivate so they can't fire once the skill closes.
            InputManager.Get<InputContextControlSkill, InputInterpreterINodeControllable>().OnHovered += OnHovered;
            InputManager.Get<InputContextControlSkill, InputInterpreterINodeControllable>().OnSelected += OnSelected;
            // Interact subtasks are switched off so that clicks go to this target selection.
            BlackboxManager.Deactivate(TaskConfig.SUBTASK_TYPE.INTERACT);
            // The caster's own highlight is cleared while choosing and is put back at the end of
            // Deactivate.
            this.AppendStep(new StepHUDINodeUnSelect(item));
            this.ShowUi();
        }

        public override void Deactivate()
        {
            base.Deactivate();
            InputManager.Get<InputContextControlSkill, InputInterpreterINodeControllable>().OnHovered -= OnHovered;
            InputManager.Get<InputContextControlSkill, InputInterpreterINodeControllable>().OnSelected -= OnSelected;
            // Clears the text and highlight of the node still hovered so nothing is left on
            // screen after the skill closes.
            if (this.lastNodeHovered != null)
            {
                this.AppendStep(new StepHUDINodeTextInfoForceHide(lastNodeHovered));
                this.AppendStep(new StepHUDINodeUnSelect(this.lastNodeHovered));
            }
            this.HideUi();
            this.AppendStep(new StepHUDINodeSelect(this.item));
        }

        private void OnHovered(INodeControllable node)
        {
            // The previous hover is cleared first, even when the pointer moves onto a non-target
            // or onto nothing.
            if (this.lastNodeHovered != null)
            {
                this.AppendStep(new StepHUDINodeTextInfoForceHide(lastNodeHovered));
                this.AppendStep(new StepHUDINodeUnSelect(this.lastNodeHovered));
            }
            if (node == null)
            {
                this.lastNodeHovered = null;
                return;
            }
            // For a non-target nothing is shown, and lastNodeHovered keeps the earlier node, whose
            // display was just cleared.
            if (!targets.Contains(node))
                return;
            this.lastNodeHovered = node;
            this.AppendStep(new StepHUDINodeSelect(this.lastNodeHovered));
            // The three lines show the damage, critical and movement gains, taken from the raw
            // values of the cached modifiers.
            this.AppendStep(new StepHUDINodeTextInfoShow(this.lastNodeHovered, -1).SetLine1(I2LocalizationManager.Format(ScriptLocalization.Effects.HUD_Gain_Damage, attrDamage.GetRawValue()), ColorConstant.upData)
                .SetLine2(I2LocalizationManager.Format(ScriptLocalization.Effects.HUD_Gain_Critical, attrCritical.GetRawValue()), ColorConstant.upData)
                .SetLine3(I2LocalizationManager.Format(ScriptLocalization.Effects.HUD_Gain_Movement, attrMovement.GetRawValue()), ColorConstant.upData));
        }

        private void OnSelected(INodeControllable node)
		{
			// A click outside the target list only adds an error step; no sound plays and no
			// execute task starts.
			if (!targets.Contains(node))
			{
				AddStepError();
				return;
			}
			SoundLibrary.attached.SafePlayOneShotAttached(SkillSoundExtension.GetUseSound(skill.GetRefSkill()));
            // The chosen node is passed to the execute task, which runs as a blackbox routine.
            this.StartBlackboxRoutine(this.Execute(new TaskSkillStimulateSelectExecute(item, skill, node)));
        }

        private void ShowUi()
        {
			// Every target gets a servoskull marker, and HideUi removes these same markers.
			targets.ForEach(a =>
			{
				this.AppendStep(new StepHUDINodeSelectServoskull(a));
			});
        }

        private void HideUi()
        {
			targets.ForEach(a =>
			{
				// Each target's servoskull marker is removed and its selection highlight cleared.
				this.AppendStep(new StepHUDINodeUnSelectServoskull(a));
			    this.AppendStep(new StepHUDINodeUnSelect(a));
			});
        }
    }
}
