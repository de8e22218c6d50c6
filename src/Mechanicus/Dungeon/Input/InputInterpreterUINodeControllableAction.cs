/*
 * Gathers skill-bar, turn-control and timeline input from two sources and re-raises it as this
 * interpreter's own events. Raw keys are bound in SetupBindings: right-click release cancels, the
 * number-row and keypad digits pick a skill-bar slot, and Backspace finishes the turn. UI
 * notifications arrive through the static InputEvents channels. EnableDependencies subscribes to
 * those channels and DisableDependencies removes the same set. Every handler checks its event for
 * null before raising it, so input that arrives with no subscribers is dropped.
 */
using System;
using System.Collections.Generic;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Data.Skills;

namespace Mechanicus.Dungeon.Input
{
    public class InputInterpreterUINodeControllableAction : ZenveVik.Inputs.InputInterpreter
    {
        #region PublicEvents

        public event Action<ISkill, bool> OnBtnSkillPrepareClicked;
        public event Action<ISkill, bool> OnBtnSkillExecuteClicked;
        public event Action<ISkill> OnBtnSkillPointerEnter;
        public event Action<ISkill> OnBtnSkillPointerExit;
        /// <summary>
        /// Raised by either digit row with a zero-based skill-bar slot from 0 to 9.
        /// </summary>
        public event Action<int> OnActionSkill;
        public event Action OnBtnFinishTurnClicked;
        public event Action OnBtnDelayTurnClicked;
        public event Action OnBtnEndTurnClicked;
        public event Action OnBtnReinforcementClicked;
        /// <summary>
        /// Raised only by a right-click release.
        /// </summary>
        public event Action OnCancel;

        public event Action<ITurnEntity> OnTimelineTurnEntityPointerEnter;
        public event Action<ITurnEntity> OnTimelineTurnEntityPointerExit;

        #endregion
        /// <summary>
        /// Drops the subscribers of all twelve events. Input still reaches the handlers afterwards,
        /// but it goes nowhere until listeners subscribe again.
        /// </summary>
        public override void CleanEvents()
        {
            OnBtnSkillPrepareClicked = null;
            OnBtnSkillExecuteClicked = null;
            OnBtnSkillPointerEnter = null;
            OnBtnSkillPointerExit = null;
            OnActionSkill = null;
            OnBtnFinishTurnClicked = null;
            OnBtnDelayTurnClicked = null;
            OnBtnEndTurnClicked = null;
            OnBtnReinforcementClicked = null;
            OnCancel = null;

            OnTimelineTurnEntityPointerEnter = null;
            OnTimelineTurnEntityPointerExit = null;
        }


        /// <summary>
        /// Each digit key maps to the digit minus one, so key 1 gives slot 0 and key 9 gives slot
        /// 8, while key 0 wraps to slot 9.
        /// </summary>
        protected override void SetupBindings()
        {
            AddActionCallback(ZenveVik.Inputs.InputEnum.RAW.RIGHT_CLICK_UP, Cancel);

            AddActionCallback(ZenveVik.Inputs.InputEnum.RAW.ALPHA0_DOWN, ActionSkill9); // Remember that Alpha0 is the last in the skillBar
            AddActionCallback(ZenveVik.Inputs.InputEnum.RAW.ALPHA1_DOWN, ActionSkill0);
            AddActionCallback(ZenveVik.Inputs.InputEnum.RAW.ALPHA2_DOWN, ActionSkill1);
            AddActionCallback(ZenveVik.Inputs.InputEnum.RAW.ALPHA3_DOWN, ActionSkill2);
            AddActionCallback(ZenveVik.Inputs.InputEnum.RAW.ALPHA4_DOWN, ActionSkill3);
            AddActionCallback(ZenveVik.Inputs.InputEnum.RAW.ALPHA5_DOWN, ActionSkill4);
            AddActionCallback(ZenveVik.Inputs.InputEnum.RAW.ALPHA6_DOWN, ActionSkill5);
            AddActionCallback(ZenveVik.Inputs.InputEnum.RAW.ALPHA7_DOWN, ActionSkill6);
            AddActionCallback(ZenveVik.Inputs.InputEnum.RAW.ALPHA8_DOWN, ActionSkill7);
            AddActionCallback(ZenveVik.Inputs.InputEnum.RAW.ALPHA9_DOWN, ActionSkill8);

            // Same digit-to-slot map as the number row above, so both rows drive the same ten
            // slots.
            AddActionCallback(ZenveVik.Inputs.InputEnum.RAW.KEYPAD0_DOWN, ActionSkill9);
            AddActionCallback(ZenveVik.Inputs.InputEnum.RAW.KEYPAD1_DOWN, ActionSkill0);
            AddActionCallback(ZenveVik.Inputs.InputEnum.RAW.KEYPAD2_DOWN, ActionSkill1);
            AddActionCallback(ZenveVik.Inputs.InputEnum.RAW.KEYPAD3_DOWN, ActionSkill2);
            AddActionCallback(ZenveVik.Inputs.InputEnum.RAW.KEYPAD4_DOWN, ActionSkill3);
            AddActionCallback(ZenveVik.Inputs.InputEnum.RAW.KEYPAD5_DOWN, ActionSkill4);
            AddActionCallback(ZenveVik.Inputs.InputEnum.RAW.KEYPAD6_DOWN, ActionSkill5);
            AddActionCallback(ZenveVik.Inputs.InputEnum.RAW.KEYPAD7_DOWN, ActionSkill6);
            AddActionCallback(ZenveVik.Inputs.InputEnum.RAW.KEYPAD8_DOWN, ActionSkill7);
            AddActionCallback(ZenveVik.Inputs.InputEnum.RAW.KEYPAD9_DOWN, ActionSkill8);

            // Backspace goes through BtnFinishTurnClicked, and that handler raises
            // OnBtnFinishTurnClicked.
            AddActionCallback(ZenveVik.Inputs.InputEnum.RAW.KEY_BACKSPACE_DOWN, BtnFinishTurnClicked);
        }

        /// <summary>
        /// Returns null, listing no other interpreter types.
        /// </summary>
        public override IEnumerable<Type> GetDependencies()
        {
            return null;
        }

        /// <summary>
        /// No InputEvents channel feeds OnBtnFinishTurnClicked, so the finish-turn event comes only
        /// from Backspace. Every handler added here must also be removed in DisableDependencies.
        /// </summary>
        protected override void EnableDependencies()
        {
            InputEvents.OnBtnSkillPrepareClicked.Listen(BtnSkillPrepareClicked);
            InputEvents.OnBtnSkillExecuteClicked.Listen(BtnSkillExecuteClicked);
            InputEvents.OnBtnSkillPointerEnter.Listen(BtnSkillPointerEnter);
            InputEvents.OnBtnSkillPointerExit.Listen(BtnSkillPointerExit);
            InputEvents.OnBtnDelayTurnClicked.Listen(BtnDelayTurnClicked);
            InputEvents.OnBtnEndTurnClicked.Listen(BtnEndTurnClicked);
            InputEvents.OnBtnReinforcementClicked.Listen(BtnReinforcementClicked);
            InputEvents.OnTimelineTurnEntityPointerEnter.Listen(TimelineTurnEntityPointerEnter);
            InputEvents.OnTimelineTurnEntityPointerExit.Listen(TimelineTurnEntityPointerExit);
        }

        /// <summary>
        /// Must mirror EnableDependencies one-for-one, passing the same method groups so each
        /// subscription is removed.
        /// </summary>
        protected override void DisableDependencies()
        {
            InputEvents.OnBtnSkillPrepareClicked.Unlisten(BtnSkillPrepareClicked);
            InputEvents.OnBtnSkillExecuteClicked.Unlisten(BtnSkillExecuteClicked);
            InputEvents.OnBtnSkillPointerEnter.Unlisten(BtnSkillPointerEnter);
            InputEvents.OnBtnSkillPointerExit.Unlisten(BtnSkillPointerExit);
            InputEvents.OnBtnDelayTurnClicked.Unlisten(BtnDelayTurnClicked);
            InputEvents.OnBtnEndTurnClicked.Unlisten(BtnEndTurnClicked);
            InputEvents.OnBtnReinforcementClicked.Unlisten(BtnReinforcementClicked);
            InputEvents.OnTimelineTurnEntityPointerEnter.Unlisten(TimelineTurnEntityPointerEnter);
            InputEvents.OnTimelineTurnEntityPointerExit.Unlisten(TimelineTurnEntityPointerExit);
        }

        #region InputEventsListeners

        /// <summary>
        /// Passes the skill and its flag through unchanged; the flag is not checked here, so
        /// subscribers decide what a non-interactable click means.
        /// </summary>
        private void BtnSkillPrepareClicked(ISkill skill, bool interactable)
        {
            if (OnBtnSkillPrepareClicked != null)
            {
                OnBtnSkillPrepareClicked(skill, interactable);
            }
        }

        /// <summary>
        /// The bool is forwarded as received and is not read by this class.
        /// </summary>
        private void BtnSkillExecuteClicked(ISkill skill, bool isPreparable)
        {
            if (OnBtnSkillExecuteClicked != null)
            {
                OnBtnSkillExecuteClicked( skill, isPreparable);
            }
        }

        /// <summary>
        /// Enter and exit pass the hovered skill straight through; this class does not track which
        /// skill is currently hovered.
        /// </summary>
        private void BtnSkillPointerEnter(ISkill skill)
        {
            if (OnBtnSkillPointerEnter != null)
            {
                OnBtnSkillPointerEnter(skill);
            }
        }

        private void BtnSkillPointerExit(ISkill skill)
        {
            if (OnBtnSkillPointerExit != null)
            {
                OnBtnSkillPointerExit(skill);
            }
        }

        private void BtnDelayTurnClicked()
        {
            if (OnBtnDelayTurnClicked != null)
            {
                OnBtnDelayTurnClicked();
            }
        }

        /// <summary>
        /// This raises the finish-turn event, which Backspace is bound to.
        /// </summary>
        private void BtnFinishTurnClicked()
        {
            if (OnBtnFinishTurnClicked != null)
            {
                OnBtnFinishTurnClicked();
            }
        }

        private void BtnEndTurnClicked()
        {
            if (OnBtnEndTurnClicked != null)
            {
                OnBtnEndTurnClicked();
            }
        }

        private void BtnReinforcementClicked()
        {
            if (OnBtnReinforcementClicked != null)
            {
                OnBtnReinforcementClicked();
            }
        }

        private void Cancel()
        {
            if (OnCancel != null)
            {
                OnCancel();
            }
        }

        /// <summary>
        /// Timeline hover is forwarded in the same way, with the turn entity exactly as InputEvents
        /// supplies it.
        /// </summary>
        private void TimelineTurnEntityPointerEnter(ITurnEntity turnEntity)
        {
            if (OnTimelineTurnEntityPointerEnter != null)
            {
                OnTimelineTurnEntityPointerEnter(turnEntity);
            }
        }

        private void TimelineTurnEntityPointerExit(ITurnEntity turnEntity)
        {
            if (OnTimelineTurnEntityPointerExit != null)
            {
                OnTimelineTurnEntityPointerExit(turnEntity);
            }
        }

        #endregion

        #region KeyboardEvents

        /// <summary>
        /// The bindings are registered with parameterless methods, so each slot gets its own
        /// wrapper. The number in the wrapper's name is the zero-based slot, not the key digit.
        /// </summary>
        private void ActionSkill0()
        {
            ActionSkill(0);
        }

        private void ActionSkill1()
        {
            ActionSkill(1);
        }

        private void ActionSkill2()
        {
            ActionSkill(2);
        }

        private void ActionSkill3()
        {
            ActionSkill(3);
        }

        private void ActionSkill4()
        {
            ActionSkill(4);
        }

        private void ActionSkill5()
        {
            ActionSkill(5);
        }

        private void ActionSkill6()
        {
            ActionSkill(6);
        }

        private void ActionSkill7()
        {
            ActionSkill(7);
        }

        private void ActionSkill8()
        {
            ActionSkill(8);
        }

        /// <summary>
        /// Both the 0 key and keypad 0 reach slot 9.
        /// </summary>
        private void ActionSkill9()
        {
            ActionSkill(9);
        }

        /// <summary>
        /// Single place that raises OnActionSkill. Only the ten wrappers call it, so the index
        /// stays within 0 to 9.
        /// </summary>
        private void ActionSkill(int index)
        {
            if (OnActionSkill != null)
            {
                OnActionSkill(index);
            }
        }

        #endregion
    }
}
