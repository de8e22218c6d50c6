/*
 * Lets the player pick one damaged friendly unit as the target of a heal skill. Initialize gathers
 * the player's active, alive destroyable units that are below max HP and sets the heal amount.
 * Activate then subscribes to hover and select input, deactivates interact subtasks, removes the
 * caster's highlight and marks every candidate with a servoskull. Hovering a candidate highlights
 * it and shows the repair amount. Selecting a candidate plays the skill sound and runs the heal
 * execute task. Deactivate unsubscribes, clears the hover and the candidate marks, and reselects
 * the caster, so Initialize must fill the list before Activate uses it.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Timelines;
using I2.Loc;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Data.Level;
using ZenveVik.Inputs;
using Mechanicus.Dungeon.Input;
using Mechanicus.Data.Constants;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillEnginseerHealPrepare : TaskINodeSkillableSkillPrepare, ITaskInitializable
    {
        /// <summary>
        /// Candidates found by Initialize; hover and select react only to nodes in this list, and
        /// ShowUi/HideUi mark and unmark each of them.
        /// </summary>
        List<INodeDestroyable> targets = new List<INodeDestroyable>();
        /// <summary>
        /// Candidate currently highlighted, so its highlight and text can be removed on the next
        /// hover or on Deactivate; set to null when the cursor leaves all nodes.
        /// </summary>
        INodeDestroyable lastNodeHovered;
        /// <summary>
        /// Amount shown in the hover text and passed to the execute task.
        /// </summary>
        int healValue;

        public TaskSkillEnginseerHealPrepare() : base() { }
        public TaskSkillEnginseerHealPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }

        public override IEnumerator Execute()
        {
            yield return base.Execute();
        }

        IEnumerator ITaskInitializable.Initialize()
        {
            // A new list is built on each Initialize so candidates from an earlier run don't
            // remain.
            targets = new List<INodeDestroyable>();
            foreach (INodeDestroyable info in SearchINodeDestroyableFactory.GetAllActiveAlive(item.GetPlayer()))
            {
                // Units already at max HP are skipped, so a unit at 5/5 is never offered while one
                // at 3/5 is.
                if (SearchINodeDestroyableConstraints.HasMaxHpHealth(info)) continue;
                targets.Add(info);
            }
            // Fixed at 3 here, so the hover text reads the repair value formatted with 3.
            healValue = 3;
            yield break;
        }

        public override void Activate()
        {
            base.Activate();
            InputManager.Get<InputContextControlSkill, InputInterpreterINodeControllable>().OnHovered += OnHovered;
            InputManager.Get<InputContextControlSkill, InputInterpreterINodeControllable>().OnSelected += OnSelected;

            // Interact subtasks are deactivated while this task waits for a target.
            BlackboxManager.Deactivate(TaskConfig.SUBTASK_TYPE.INTERACT);

            // The caster's highlight is removed here and restored by the select step at the end of
            // Deactivate.
            AppendStep(new StepHUDINodeUnSelect(item));
            ShowUi();
        }

        public override void Deactivate()
        {
            base.Deactivate();
            InputManager.Get<InputContextControlSkill, InputInterpreterINodeControllable>().OnHovered -= OnHovered;
            InputManager.Get<InputContextControlSkill, InputInterpreterINodeControllable>().OnSelected -= OnSelected;

            if (lastNodeHovered != null)
            {
                AppendStep(new StepHUDINodeTextInfoForceHide(lastNodeHovered));
                AppendStep(new StepHUDINodeUnSelect(lastNodeHovered));
            }

            HideUi();
            AppendStep(new StepHUDINodeSelect(item));
        }

        void OnHovered(INodeControllable node)
        {
            // The previous highlight is always cleared first, even when the same node is hovered
            // again; it is re-added below if the node is still a candidate.
            if (lastNodeHovered != null)
            {
                AppendStep(new StepHUDINodeTextInfoForceHide(lastNodeHovered));
                AppendStep(new StepHUDINodeUnSelect(lastNodeHovered));
            }

            // A null hover means the cursor left all nodes, so nothing stays tracked.
            if (node == null)
            {
                lastNodeHovered = null;
                return;
            }

            var nodeDestroyable = node as INodeDestroyable;
            // Non-destroyable or non-candidate nodes return here without changing lastNodeHovered.
            if (nodeDestroyable == null) return;
            if (!targets.Contains(nodeDestroyable)) return;

            lastNodeHovered = nodeDestroyable;

            AppendStep(new StepHUDINodeSelect(lastNodeHovered));
            // The damage line formats the localized repair text with healValue and tags it with
            // the HEALTH damage type.
            AppendStep(new StepHUDINodeTextInfoShow(lastNodeHovered).SetLineDamage(string.Format(ScriptLocalization.HUD.RepairValue, healValue), DamageConstant.DAMAGE_TYPE.HEALTH));
        }

        void OnSelected(INodeControllable node)
        {
            var nodeDestroyable = node as INodeDestroyable;
            if (nodeDestroyable == null) return;
            // A destroyable that is not a candidate gets an error step and the task keeps waiting;
            // non-destroyable nodes are ignored without feedback.
            if (!targets.Contains(nodeDestroyable))
            {
                AddStepError();
                return;
            }

            FmodExtensions.SafePlayOneShotAttached(Data.Libraries.SoundLibrary.attached, skill.GetRefSkill().GetUseSound());

            // The heal execute task gets the chosen unit and healValue and runs in a blackbox
            // routine.
            StartBlackboxRoutine(Execute(new TaskSkillEnginseerHealExecute(item, skill, nodeDestroyable, healValue)));
        }

        /// <summary>
        /// Adds a servoskull marker to each candidate; HideUi removes these markers again.
        /// </summary>
        void ShowUi()
        {
            foreach (INodeDestroyable target in targets)
            {
                AppendStep(new StepHUDINodeSelectServoskull(target));
            }
        }

        /// <summary>
        /// Each target's servoskull marker is removed and its selection highlight cleared.
        /// </summary>
        void HideUi()
        {
            foreach (INodeDestroyable target in targets)
            {
                AppendStep(new StepHUDINodeUnSelectServoskull(target));
                AppendStep(new StepHUDINodeUnSelect(target));
            }
        }
    }
}
