/*
 * Reports a press and release for the noosphere toggle from two sources: the space key, and the
 * noosphere click down and up events sent through InputEvents. Both sources call Down and Up, so
 * OnDown and OnUp listeners cannot tell a key from a click. The key bindings are set in
 * SetupBindings, while the InputEvents listeners exist only between EnableDependencies and
 * DisableDependencies.
 */
using ZenveVik.Inputs;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Dungeon.Input
{
    public class InputInterpreterToogleNoosphere : InputInterpreter
    {
        public event Action OnDown;

        public event Action OnUp;

        #region Event handling

        public override void CleanEvents()
        {
            OnDown = null;
            OnUp = null;
        }

        #endregion Event handling

        #region Awake

        protected override void SetupBindings()
        {
            // A space press and its release map to Down and Up, matching the click down and up
            // path.
            AddActionCallback(InputEnum.RAW.KEY_SPACE_DOWN, Down);
            AddActionCallback(InputEnum.RAW.KEY_SPACE_UP, Up);
        }

        #endregion Awake

        #region Dependencies

        public override IEnumerable<Type> GetDependencies()
        {
            return null;
        }

        protected override void EnableDependencies()
        {
            // The same Down and Up methods are attached here, so Unlisten can remove exactly these
            // handlers later.
            InputEvents.OnDispatchNoosphereClickDown.Listen(Down);
            InputEvents.OnDispatchNoosphereClickUp.Listen(Up);
        }

        protected override void DisableDependencies()
        {
            InputEvents.OnDispatchNoosphereClickDown.Unlisten(Down);
            InputEvents.OnDispatchNoosphereClickUp.Unlisten(Up);
        }

        #endregion Dependencies

        #region Input callbacks

        private void Down()
        {
            OnDown?.Invoke();
        }

        private void Up()
        {
            OnUp?.Invoke();
        }

        #endregion Input callbacks
    }
}
