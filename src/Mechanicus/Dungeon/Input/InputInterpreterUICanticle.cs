/*
 * Forwards canticle UI actions (choose, close and open) from the shared InputEvents channels to
 * this interpreter's own events. It binds no keys. It listens only between EnableDependencies and
 * DisableDependencies, so canticle actions raised outside that window reach no listener here. The
 * choose event passes on the pressed button and its canticle unchanged, so listeners know both
 * which button was pressed and which canticle it holds.
 */
using ZenveVik.Inputs;
using Mechanicus.Dungeon.UI;
using System;
using System.Collections.Generic;
using UnityEngine;
using Mechanicus.Data.Canticles;

namespace Mechanicus.Dungeon.Input
{
    public class InputInterpreterUICanticle : InputInterpreter
    {
        /// <summary>
        /// Raised with the button that was pressed and the canticle it chose, in the order
        /// received.
        /// </summary>
        public event Action<UICanticlesBtnChoose, Canticle> OnCanticleChooseTriggered;

        public event Action OnCanticleCloseTriggered;

        public event Action OnCanticleOpenTriggered;

        #region Event handling

        public override void CleanEvents()
        {
            OnCanticleChooseTriggered = null;
            OnCanticleCloseTriggered = null;
            OnCanticleOpenTriggered = null;
        }

        #endregion Event handling

        #region Awake

        /// <summary>
        /// Left empty because every input here comes through InputEvents, not key bindings.
        /// </summary>
        protected override void SetupBindings()
        {

        }

        #endregion Awake

        #region Dependencies

        public override IEnumerable<Type> GetDependencies()
        {
            return null;
        }

        /// <summary>
        /// Each InputEvents channel is paired with a private method of the same name, so the
        /// matching Unlisten calls can remove them.
        /// </summary>
        protected override void EnableDependencies()
        {
            InputEvents.OnCanticleChooseTriggered.Listen(CanticleChooseTriggered);
            InputEvents.OnCanticleCloseTriggered.Listen(CanticleCloseTriggered);
            InputEvents.OnCanticleOpenTriggered.Listen(CanticleOpenTriggered);
        }

        /// <summary>
        /// Detaches the same three methods, so a disabled interpreter stops forwarding canticle
        /// actions.
        /// </summary>
        protected override void DisableDependencies()
        {
            InputEvents.OnCanticleChooseTriggered.Unlisten(CanticleChooseTriggered);
            InputEvents.OnCanticleCloseTriggered.Unlisten(CanticleCloseTriggered);
            InputEvents.OnCanticleOpenTriggered.Unlisten(CanticleOpenTriggered);
        }

        #endregion Dependencies

        #region Input callbacks

        /// <summary>
        /// Passes both arguments straight through; nothing is checked.
        /// </summary>
        private void CanticleChooseTriggered(UICanticlesBtnChoose btn, Canticle canticle)
        {
            OnCanticleChooseTriggered?.Invoke(btn, canticle);
        }

        private void CanticleCloseTriggered()
        {
            OnCanticleCloseTriggered?.Invoke();
        }

        private void CanticleOpenTriggered()
        {
            OnCanticleOpenTriggered?.Invoke();
        }

        #endregion Input callbacks
    }
}
