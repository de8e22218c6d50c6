/*
 * Forwards the story message validation signal from InputEvents to OnValidateStoryMessage while
 * enabled, and binds no raw input of its own.
 */
using System;
using System.Collections.Generic;
using ZenveVik.Inputs;

namespace Mechanicus.Dungeon.Input {
    public class InputInterpreterUIStoryMessage : InputInterpreter {
        public event Action OnValidateStoryMessage;

        public override void CleanEvents() {
            OnValidateStoryMessage = null;
        }

        protected override void SetupBindings() {
        }

        public override IEnumerable<Type> GetDependencies() {
            return null;
        }

        protected override void EnableDependencies() {
            // Paired with the Unlisten in DisableDependencies, which removes this same handler.
            InputEvents.OnValidateStoryMessage.Listen(ValidateStoryMessage);
        }

        protected override void DisableDependencies() {
            InputEvents.OnValidateStoryMessage.Unlisten(ValidateStoryMessage);
        }

        private void ValidateStoryMessage() {
            OnValidateStoryMessage?.Invoke();
        }
    }
}
