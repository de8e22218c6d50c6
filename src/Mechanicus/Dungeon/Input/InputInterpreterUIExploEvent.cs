/*
 * Routes dialog input for an exploration event to listeners. Digit keys 1 to 3 become zero-based
 * action indices 0 to 2 through OnDialogEventActionIndexTriggered. Dialog action choices, the end
 * action and event closing arrive through InputEvents and are forwarded with their payloads. Key
 * bindings are set up in SetupBindings, while the InputEvents subscriptions are added in
 * EnableDependencies and removed with the same handlers in DisableDependencies.
 */
using System;
using System.Collections.Generic;
using ZenveVik.Inputs;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Input {
    public class InputInterpreterUIExploEvent : InputInterpreter {
        public event Action<DungeonEventDialogActionInfo> OnDialogEventActionTriggered;
        public event Action<int> OnDialogEventActionIndexTriggered;
        public event Action OnDialogEventEndActionTriggered;
        public event Action<INodeDungeonEvent> OnEventCloseTriggered;

        /// <summary>
        /// Drops every outside subscriber to the four events.
        /// </summary>
        public override void CleanEvents() {
            OnDialogEventActionTriggered = null;
            OnDialogEventActionIndexTriggered = null;
            OnDialogEventEndActionTriggered = null;
            OnEventCloseTriggered = null;
        }

        protected override void SetupBindings() {
            // Each key maps to a fixed index. The index is not checked here against how many
            // actions the current dialog offers.
            AddActionCallback(InputEnum.RAW.ALPHA1_DOWN, DialogEventAction0Triggered);
            AddActionCallback(InputEnum.RAW.ALPHA2_DOWN, DialogEventAction1Triggered);
            AddActionCallback(InputEnum.RAW.ALPHA3_DOWN, DialogEventAction2Triggered);
        }

        public override IEnumerable<Type> GetDependencies() {
            return null;
        }

        protected override void EnableDependencies() {
            InputEvents.OnDialogEventActionTriggered.Listen(DialogEventActionTriggered);
            InputEvents.OnDialogEventEndActionTriggered.Listen(DialogEventEndActionTriggered);
            InputEvents.OnEventCloseTriggered.Listen(EventCloseTriggered);
        }

        protected override void DisableDependencies() {
            // Unlistens the same method groups that EnableDependencies registered, one for one.
            InputEvents.OnDialogEventActionTriggered.Unlisten(DialogEventActionTriggered);
            InputEvents.OnDialogEventEndActionTriggered.Unlisten(DialogEventEndActionTriggered);
            InputEvents.OnEventCloseTriggered.Unlisten(EventCloseTriggered);
        }

        private void EventCloseTriggered(INodeDungeonEvent nodeEvent) {
            OnEventCloseTriggered?.Invoke(nodeEvent);
        }

        private void DialogEventAction0Triggered() {
            DialogEventActionIndexTriggered(0);
        }

        private void DialogEventAction1Triggered() {
            DialogEventActionIndexTriggered(1);
        }

        private void DialogEventAction2Triggered() {
            DialogEventActionIndexTriggered(2);
        }

        /// <summary>
        /// Shared by the three key handlers, so every digit key reaches listeners through one
        /// event.
        /// </summary>
        private void DialogEventActionIndexTriggered(int index) {
            OnDialogEventActionIndexTriggered?.Invoke(index);
        }

        /// <summary>
        /// Carries the full action info, unlike the key path, which supplies only an index.
        /// </summary>
        private void DialogEventActionTriggered(DungeonEventDialogActionInfo info) {
            OnDialogEventActionTriggered?.Invoke(info);
        }

        private void DialogEventEndActionTriggered() {
            OnDialogEventEndActionTriggered?.Invoke();
        }
    }
}
