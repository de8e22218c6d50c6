/*
 * Targeting phase for the cleanse skill. Initialize collects the active buffable nodes of the
 * user's player that the skill can target. Activate subscribes hover and select handlers, switches
 * off interact subtasks and puts a servoskull marker on each candidate; Deactivate unsubscribes
 * and clears those markers and highlights. Hovering a candidate highlights it and shows a prompt,
 * and selecting one plays the use sound and starts the cleanse execute task on that node. ShowUi
 * and both handlers read the list that Initialize fills, so a task that was never initialized
 * shows no markers and rejects every selection.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Input;
using Mechanicus.Dungeon.Timelines;

using ZenveVik.AssetLibrary;
using ZenveVik.Inputs;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Helpers;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillCleansePrepare : TaskINodeSkillableSkillPrepare, ITaskInitializable
    {
        /// <summary>
        /// Candidate whose highlight and hover text are currently showing, kept so the next hover
        /// or Deactivate can hide them.
        /// </summary>
        private INodeBuffable lastNodeHovered;
        /// <summary>
        /// Valid cleanse targets. Initialize rebuilds this list from scratch, so initializing again
        /// does not duplicate entries.
        /// </summary>
        private List<INodeBuffable> targets = new List<INodeBuffable>();

        public TaskSkillCleansePrepare() { }

        public TaskSkillCleansePrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        {
        }

        public override IEnumerator Execute()
        {
            yield return base.Execute();
        }

        IEnumerator ITaskInitializable.Initialize()
        {
            targets = new List<INodeBuffable>();
            foreach (INodeBuffable node in SearchINodeBuffableFactory.GetAllActive(item.GetNodePlayer()))
            {
                // A node is kept only when CanTarget reports no error; any other error code leaves
                // it out.
                if(skill.GetInfo().CanTarget(node) == ActionErrorConfig.ERROR.NONE)
                {
                    targets.Add(node);
                }
            }

            yield break;
        }

        public override void Activate()
        {
            base.Activate();

            InputManager.Get<InputContextControlSkill, InputInterpreterINodeControllable>().OnHovered += OnHovered;
            InputManager.Get<InputContextControlSkill, InputInterpreterINodeControllable>().OnSelected += OnSelected;
            // Interact subtasks stay switched off for as long as the skill is being targeted.
            BlackboxManager.Deactivate(TaskConfig.SUBTASK_TYPE.INTERACT);

            // The user's own selection highlight is removed while targeting and is restored at the
            // end of Deactivate.
            AppendStep(new StepHUDINodeUnSelect(item));

            ShowUi();
        }

        public override void Deactivate()
        {
            base.Deactivate();

            // Removing the same handler methods stops the task from reacting to hover and select
            // input once it is deactivated.
            InputManager.Get<InputContextControlSkill, InputInterpreterINodeControllable>().OnHovered -= OnHovered;
            InputManager.Get<InputContextControlSkill, InputInterpreterINodeControllable>().OnSelected -= OnSelected;

            // The last hovered node gets its text and highlight cleared, so it isn't left
            // showing the hover info.
            if (lastNodeHovered != null)
            {
                AppendStep(new StepHUDINodeTextInfoForceHide(lastNodeHovered));
                AppendStep(new StepHUDINodeUnSelect(lastNodeHovered));
            }

            HideUi();

            AppendStep(new StepHUDINodeSelect(item));
        }

        private void OnHovered(INodeControllable node)
        {
            // The previous hover is hidden first, even when the new node is rejected further down.
            if (lastNodeHovered != null)
            {
                AppendStep(new StepHUDINodeTextInfoForceHide(lastNodeHovered));
                AppendStep(new StepHUDINodeUnSelect(lastNodeHovered));
            }

            // On a null node the tracked hover is dropped, so Deactivate has nothing left to hide.
            if (node == null)
            {
                lastNodeHovered = null;
                return;
            }

            // A non-buffable or non-candidate node returns early and leaves lastNodeHovered on the
            // old node, whose highlight was already hidden above.
            INodeBuffable n = node as INodeBuffable;
            if (n == null)
            {
                return;
            }

            if (!targets.Contains(n))
            {
                return;
            }

            lastNodeHovered = n;

            AppendStep(new StepHUDINodeSelect(lastNodeHovered));
            AppendStep(new StepHUDINodeTextInfoShow(lastNodeHovered).SetLine1(I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Update1.Effects_HUD_Cleanse_Target), ColorConstant.upData));
        }

        private void OnSelected(INodeControllable node)
        {
            INodeBuffable n = node as INodeBuffable;
            if (n == null)
            {
                return;
            }

            // Selecting a buffable node that is not a candidate queues an error step, while
            // non-buffable nodes are ignored without one.
            if (!targets.Contains(n))
            {
                AddStepError();
                return;
            }

            FmodExtensions.SafePlayOneShotAttached(SoundLibrary.attached, skill.GetRefSkill().GetUseSound());

            // The execute task is started as its own blackbox routine instead of being yielded
            // from this input handler.
            StartBlackboxRoutine(Execute(new TaskSkillCleanseExecute(item, skill, n)));
        }

        private void ShowUi()
        {
            // Each candidate gets a servoskull marker; HideUi removes the same markers.
            foreach (INodeBuffable n in targets)
            {
                AppendStep(new StepHUDINodeSelectServoskull(n));
            }
        }

        private void HideUi()
        {
            // Each target's servoskull marker is removed and its selection highlight cleared.
            foreach (INodeBuffable n in targets)
            {
                AppendStep(new StepHUDINodeUnSelectServoskull(n));
                AppendStep(new StepHUDINodeUnSelect(n));
            }
        }
    }
}
