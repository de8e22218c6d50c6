/*
 * UI subtask for a controllable node's end-turn button. Activate shows the button, whose delay
 * option comes from CanDelay, and subscribes the delay, finish and end handlers on both the unit
 * and skill input contexts; Deactivate disables the button and removes the same six subscriptions.
 * The delay and finish buttons both delay the turn when CanDelay allows it and otherwise end it,
 * while the end button always ends it. Both outcomes run as blackbox routines.
 */
using System.Collections;
using ZenveVik.Inputs;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Input;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskUIEndTurn : Task, ITaskSubMultiple
    {
        /// <summary>
        /// The node whose remaining actions and enabled skills decide the button's state and
        /// whether delaying is allowed.
        /// </summary>
        private readonly INodeControllable nodeControllable;

        public TaskUIEndTurn(INodeControllable nodeControllable)
        {
            this.nodeControllable = nodeControllable;
        }

        public override IEnumerator Execute()
        {
            yield break;
        }

        void ITaskActive.Activate()
        {
            // CanDelay is read once here for display, but the click handlers check it again, so a
            // stale button state cannot cause a delay that is no longer allowed.
            AppendStep(new StepUIBtnTurnEndTurnShow(CanDelay()));

            InputManager.Get<InputContextControlUnit, InputInterpreterUINodeControllableAction>().OnBtnDelayTurnClicked += OnBtnDelayTurnClicked;
            InputManager.Get<InputContextControlUnit, InputInterpreterUINodeControllableAction>().OnBtnFinishTurnClicked += OnBtnFinishTurnClicked;
            InputManager.Get<InputContextControlUnit, InputInterpreterUINodeControllableAction>().OnBtnEndTurnClicked += OnBtnEndTurnClicked;

            // The same handlers are registered on the skill context so the buttons respond in
            // either context; each of these must be removed in Deactivate.
            InputManager.Get<InputContextControlSkill, InputInterpreterUINodeControllableAction>().OnBtnDelayTurnClicked += OnBtnDelayTurnClicked;
            InputManager.Get<InputContextControlSkill, InputInterpreterUINodeControllableAction>().OnBtnFinishTurnClicked += OnBtnFinishTurnClicked;
            InputManager.Get<InputContextControlSkill, InputInterpreterUINodeControllableAction>().OnBtnEndTurnClicked += OnBtnEndTurnClicked;

            // The no-more-action state is started only when the node has no actions left, but
            // Deactivate always queues its stop.
            if (this.nodeControllable.HasNoMoreAction(true))
            {
                AppendStep(new StepUIBtnTurnEndTurnStartNoMoreAction());
            }
        }

        void ITaskActive.Deactivate()
        {
            AppendStep(new StepUIBtnTurnEndDisable());

            InputManager.Get<InputContextControlUnit, InputInterpreterUINodeControllableAction>().OnBtnDelayTurnClicked -= OnBtnDelayTurnClicked;
            InputManager.Get<InputContextControlUnit, InputInterpreterUINodeControllableAction>().OnBtnFinishTurnClicked -= OnBtnFinishTurnClicked;
            InputManager.Get<InputContextControlUnit, InputInterpreterUINodeControllableAction>().OnBtnEndTurnClicked -= OnBtnEndTurnClicked;

            InputManager.Get<InputContextControlSkill, InputInterpreterUINodeControllableAction>().OnBtnDelayTurnClicked -= OnBtnDelayTurnClicked;
            InputManager.Get<InputContextControlSkill, InputInterpreterUINodeControllableAction>().OnBtnFinishTurnClicked -= OnBtnFinishTurnClicked;
            InputManager.Get<InputContextControlSkill, InputInterpreterUINodeControllableAction>().OnBtnEndTurnClicked -= OnBtnEndTurnClicked;

            AppendStep(new StepUIBtnTurnEndTurnStopNoMoreAction());
        }

        TaskConfig.SUBTASK_TYPE ITaskSub.GetSubTaskType()
        {
            return TaskConfig.SUBTASK_TYPE.UI;
        }

        private void OnBtnFinishTurnClicked()
        {
            if (!CanDelay())
            {
                EndTurn();
                return;
            }

            DelayTurn();
        }

        private void OnBtnDelayTurnClicked()
        {
            if (!CanDelay())
            {
                EndTurn();
                return;
            }

            DelayTurn();
        }

        private void OnBtnEndTurnClicked()
        {
            EndTurn();
        }

        /// <summary>
        /// Delay is allowed only if there is a current turn entity that is not already delayed and
        /// no enabled skill has been used. For example, a move skill with nbUse 0 and an attack
        /// with nbUseInTurn 0 allow a delay, while a move skill with nbUse 1 forbids it.
        /// </summary>
        private bool CanDelay()
        {
            ITurnEntity turnEntity = BattleManager.TurnManager.GetCurrentTurnEntity();
            if (turnEntity == null)
            {
                return false;
            }

            if (turnEntity.IsDelayed)
            {
                return false;
            }

            var skills = this.nodeControllable.GetSkills().GetEnabledSkills();
            foreach (Data.Skills.ISkill skill in skills)
            {
                // Move skills are judged by nbUse alone, and every other enabled skill by
                // nbUseInTurn.
                if (skill.GetBehaviourTag().Has(Data.Skills.SkillBehaviourTag.TAG.MOVE))
                {
                    if (skill.GetData().nbUse > 0)
                    {
                        return false;
                    }

                    continue;
                }

                if (skill.GetData().nbUseInTurn > 0)
                {
                    return false;
                }
            }

            return true;
        }

        private void DelayTurn()
        {
            StartBlackboxRoutine(Execute(new TaskBattleTurnEntityExecuteDelay()));
        }

        private void EndTurn()
        {
            StartBlackboxRoutine(Execute(new TaskBattleTurnEntityExecuteEnd()));
        }
    }
}
