/*
 * Turns the yes and no buttons of a leave-dungeon prompt, received from the InputEvents hub, into
 * triggered and canceled events. It binds no keys, so only the buttons can answer. It receives
 * clicks only between EnableDependencies and DisableDependencies.
 */
namespace Mechanicus.Dungeon.Input
{
    using ZenveVik.Inputs;
    using System;
    using System.Collections.Generic;
    public class InputInterpreterUILeaveDungeon : InputInterpreter
    {
        public event Action OnLeaveDungeonTriggered;
        public event Action OnLeaveDungeonCanceled;

        public override void CleanEvents()
        {
            OnLeaveDungeonTriggered = null;
            OnLeaveDungeonCanceled = null;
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
            InputEvents.OnBtnYesLeaveDungeonClicked.Listen(BtnYesLeaveDungeonClicked);
            InputEvents.OnBtnNoLeaveDungeonClicked.Listen(BtnNoLeaveDungeonClicked);
        }

        protected override void DisableDependencies()
        {
            InputEvents.OnBtnYesLeaveDungeonClicked.Unlisten(BtnYesLeaveDungeonClicked);
            InputEvents.OnBtnNoLeaveDungeonClicked.Unlisten(BtnNoLeaveDungeonClicked);

        }

        /// <summary>
        /// Yes maps to OnLeaveDungeonTriggered and No to OnLeaveDungeonCanceled. A click with no
        /// subscriber is dropped.
        /// </summary>
        private void BtnYesLeaveDungeonClicked()
        {
            if (this.OnLeaveDungeonTriggered != null)
                this.OnLeaveDungeonTriggered();
        }

        private void BtnNoLeaveDungeonClicked()
        {
            if (this.OnLeaveDungeonCanceled != null)
                this.OnLeaveDungeonCanceled();
        }
    }
}
