/*
 * Relays UI button clicks from the InputEvents hub, plus the Escape key, to this interpreter's own
 * events. Escape and the menu button share one handler, so OnBtnMenuClicked fires for either. Each
 * handler forwards only when something is subscribed; otherwise the input is dropped. Hub
 * listening starts in EnableDependencies and stops in DisableDependencies, and the two lists must
 * stay in step.
 */
namespace Mechanicus.Dungeon.Input
{
    using ZenveVik.Inputs;
    using Mechanicus.Dungeon.Entities;
    using System;
    using System.Collections.Generic;

    public class InputInterpreterUI : InputInterpreter
    {
        public event Action<INodePlayable> OnBtnNodePlayableClicked;
        public event Action OnBtnMenuClicked;
        public event Action OnMissionCancel;

        public event Action OnSkipTutorial;
        public event Action OnSkipBattle;

        /// <summary>
        /// Clears only the subscribers; any hub listening already set up stays in place, so later
        /// clicks arrive here and are dropped.
        /// </summary>
        public override void CleanEvents()
        {
            OnBtnNodePlayableClicked = null;
            OnBtnMenuClicked = null;
            OnMissionCancel = null;

            OnSkipTutorial = null;
            OnSkipBattle = null;
        }

        protected override void SetupBindings()
        {
            // Escape reuses the menu-button handler, so subscribers cannot tell a key press from a
            // click.
            AddActionCallback(InputEnum.RAW.KEY_ESCAPE_DOWN, BtnMenuClicked);
        }

        public override IEnumerable<Type> GetDependencies()
        {
            return null;
        }
        protected override void EnableDependencies()
        {
            InputEvents.OnBtnNodePlayableClicked.Listen(BtnNodePlayableClicked);
            InputEvents.OnBtnMenuClicked.Listen(BtnMenuClicked);
            InputEvents.OnBtnMissionCancel.Listen(BtnMissionCancel);

            InputEvents.OnBtnSkipTutorial.Listen(BtnSkipTutorial);
            InputEvents.OnBtnSkipBattle.Listen(BtnSkipBattle);
        }

        /// <summary>
        /// Mirrors EnableDependencies handler for handler; a Listen added there without a matching
        /// Unlisten here would keep this instance receiving hub events after it is disabled.
        /// </summary>
        protected override void DisableDependencies()
        {
            InputEvents.OnBtnNodePlayableClicked.Unlisten(BtnNodePlayableClicked);
            InputEvents.OnBtnMenuClicked.Unlisten(BtnMenuClicked);
            InputEvents.OnBtnMissionCancel.Unlisten(BtnMissionCancel);


            InputEvents.OnBtnSkipTutorial.Unlisten(BtnSkipTutorial);
            InputEvents.OnBtnSkipBattle.Unlisten(BtnSkipBattle);
        }

        private void BtnNodePlayableClicked(INodePlayable nodePlayable)
        {
            if (this.OnBtnNodePlayableClicked != null)
                this.OnBtnNodePlayableClicked(nodePlayable);
        }

        private void BtnMenuClicked()
        {
            if (this.OnBtnMenuClicked != null)
                this.OnBtnMenuClicked();
        }

        private void BtnMissionCancel()
        {
            if (this.OnMissionCancel != null)
                this.OnMissionCancel();
        }

        private void BtnSkipTutorial()
        {
            if (this.OnSkipTutorial != null)
                OnSkipTutorial();
        }

        private void BtnSkipBattle()
        {
            if (this.OnSkipBattle != null)
                OnSkipBattle();
        }
    }
}
