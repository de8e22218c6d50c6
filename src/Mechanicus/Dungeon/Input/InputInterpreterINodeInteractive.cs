/*
 * Relays keyboard input for the INodeInteractive component as plain events, with the same key
 * layout as the controllable interpreter. Tab down becomes OnNext, and Shift down, held and up
 * become the start, hold and end of a select mode. CleanEvents clears the base events as well as
 * its own.
 */
using ZenveVik.Inputs;
using Mechanicus.Dungeon.Entities;
using System;

namespace Mechanicus.Dungeon.Input
{
    public class InputInterpreterINodeInteractive : InputInterpreterComponent<INodeInteractive>
    {
        public event Action OnNext;

        public event Action OnStartSelectMode;

        public event Action OnHoldSelectMode;

        public event Action OnEndSelectMode;

        public event Action OnResetFocus;

        #region Event handling

        public override void CleanEvents()
        {
            // Base events are cleared first, then this class's five events.
            base.CleanEvents();
            OnNext = null;
            OnStartSelectMode = null;
            OnHoldSelectMode = null;
            OnEndSelectMode = null;
            OnResetFocus = null;
        }

        #endregion Event handling

        #region Awake

        protected override void SetupBindings()
        {
            // Keeps the base class bindings and adds Tab plus the three Shift actions.
            base.SetupBindings();
            AddActionCallback(InputEnum.RAW.KEY_TAB_DOWN, Next);
            AddActionCallback(InputEnum.RAW.KEY_SHIFT_DOWN, StartSelectMode);
            AddActionCallback(InputEnum.RAW.KEY_SHIFT, HoldSelectMode);
            AddActionCallback(InputEnum.RAW.KEY_SHIFT_UP, EndSelectMode);
        }

        #endregion Awake

        #region Input callbacks

        private void Next()
        {
            OnNext?.Invoke();
        }

        private void StartSelectMode()
        {
            OnStartSelectMode?.Invoke();
        }

        private void HoldSelectMode()
        {
            OnHoldSelectMode?.Invoke();
        }

        private void EndSelectMode()
        {
            OnEndSelectMode?.Invoke();
        }

        private void ResetFocus()
        {
            OnResetFocus?.Invoke();
        }

        #endregion Input callbacks
    }
}
