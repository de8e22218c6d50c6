/*
 * Relays keyboard input for the INodeControllable component as plain events. Tab down becomes
 * OnNext, and the three Shift actions mark the start, hold and end of a select mode. Listeners
 * subscribe to the events and get no key data.
 */
using ZenveVik.Inputs;
using Mechanicus.Dungeon.Entities;
using System;

namespace Mechanicus.Dungeon.Input
{
    public class InputInterpreterINodeControllable : InputInterpreterComponent<INodeControllable>
    {
        public event Action OnNext;

        public event Action OnStartSelectMode;

        public event Action OnHoldSelectMode;

        public event Action OnEndSelectMode;

        public event Action OnResetFocus;

        #region Event handling

        /// <summary>
        /// Clears only the events declared here; base.CleanEvents is not called.
        /// </summary>
        public override void CleanEvents()
        {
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
            // Base bindings are set up first, then this class adds its own keys.
            base.SetupBindings();
            AddActionCallback(InputEnum.RAW.KEY_TAB_DOWN, Next);
            AddActionCallback(InputEnum.RAW.KEY_SHIFT_DOWN, StartSelectMode);
            // Runs whenever the KEY_SHIFT action is reported, between the down and up actions.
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
