/*
 * Relays Tab key presses for the INodePlayable component as an OnNext event, added on top of the
 * base bindings.
 */
using ZenveVik.Inputs;
using Mechanicus.Dungeon.Entities;
using System;

namespace Mechanicus.Dungeon.Input
{
    public class InputInterpreterINodePlayable : InputInterpreterComponent<INodePlayable>
    {
        public event Action OnNext;

        #region Event handling

        public override void CleanEvents()
        {
            // Clears the base events too, so no listener survives.
            base.CleanEvents();
            OnNext = null;
        }

        #endregion Event handling

        #region Awake

        protected override void SetupBindings()
        {
            base.SetupBindings();
            AddActionCallback(InputEnum.RAW.KEY_TAB_DOWN, Next);
        }

        #endregion Awake

        #region Input callbacks

        private void Next()
        {
            OnNext?.Invoke();
        }

        #endregion Input callbacks
    }
}
