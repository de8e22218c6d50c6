/*
 * Forwards the continue button of the necron awakening screen from the InputEvents hub to
 * OnContinueTriggered. It binds no keys, and it receives clicks only while its dependencies are
 * enabled.
 */
namespace Mechanicus.Dungeon.Input
{
    using ZenveVik.Inputs;
    using System;
    using System.Collections.Generic;
    public class InputInterpreterUINecronAwakening : InputInterpreter
    {
        public event Action OnContinueTriggered;

        public override void CleanEvents()
        {
            OnContinueTriggered = null;
        }

        protected override void SetupBindings()
        {
        }

        public override IEnumerable<Type> GetDependencies()
        {
            return null;
        }

        protected override void EnableDependencies()
        {
            InputEvents.OnBtnContinueNecronAwakeningClicked.Listen(BtnContinueClicked);
        }

        protected override void DisableDependencies()
        {
            InputEvents.OnBtnContinueNecronAwakeningClicked.Unlisten(BtnContinueClicked);

        }

        /// <summary>
        /// A click arriving when nothing is subscribed is dropped.
        /// </summary>
        private void BtnContinueClicked()
        {
            if (this.OnContinueTriggered != null)
                this.OnContinueTriggered();
        }
    }
}
