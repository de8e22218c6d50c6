/*
 * Tracks the mouse cursor and left button from raw input bindings and rebroadcasts them as
 * higher-level events. Position arrives as separate X and Y values. Movement is reported as plain
 * cursor movement while the button is up and as drag movement while it is down. A release close to
 * where the press happened counts as a button click, and anything farther counts as a release on
 * the screen.
 */
using System;
using System.Collections.Generic;
using ZenveVik.Inputs;
using UnityEngine;

namespace Mechanicus.Dungeon.Input {
    public class InputInterpreterMouse : InputInterpreter {
        public event Action<Vector2> OnCursorMoving;
        public event Action OnCursorDownMoving;
        public event Action OnLeftClickDownOnScreen;
        public event Action OnLeftClickUpOnScreen;
        public event Action OnLeftClickUpAsButton;

        private bool isDown;
        /// <summary>
        /// Position captured at the moment of the press, compared with the release position in
        /// LeftClickUp.
        /// </summary>
        private Vector2 cursorScreenPosClick;
        private Vector2 cursorScreenPos;
        private Vector2 oldCursorScreenPos;

        public override void CleanEvents() {
            OnCursorMoving = null;
            OnCursorDownMoving = null;
            OnLeftClickDownOnScreen = null;
            OnLeftClickUpOnScreen = null;
            OnLeftClickUpAsButton = null;
        }

        protected override void Reset() {
            // Clears only the press state; stored positions are kept.
            isDown = false;
        }

        protected override void SetupBindings() {
            AddRangeCallback(InputEnum.RAW.MOUSE_POSITION_X, CursorScreenPositionX);
            AddRangeCallback(InputEnum.RAW.MOUSE_POSITION_Y, CursorScreenPositionY);

            AddActionCallback(InputEnum.RAW.LEFT_CLICK_DOWN, LeftClickDown);
            AddActionCallback(InputEnum.RAW.LEFT_CLICK_UP, LeftClickUp);
        }

        public override IEnumerable<Type> GetDependencies() {
            return null;
        }

        protected override void EnableDependencies() { }

        protected override void DisableDependencies() { }

        public Vector2 GetCursorPosition() {
            return cursorScreenPos;
        }

        public void TriggerOnCursorMoving() {
            OnCursorMoving?.Invoke(cursorScreenPos);
        }

        private void CursorScreenPositionX(float cursorScreenX) {
            cursorScreenPos.x = cursorScreenX;
        }

        private void CursorScreenPositionY(float cursorScreenY) {
            cursorScreenPos.y = cursorScreenY;

            // Change detection and events run only here, so an X update alone raises nothing until
            // the next Y value is received.
            if (cursorScreenPos == oldCursorScreenPos) { return; }

            oldCursorScreenPos = cursorScreenPos;

            // While the button is held, movement goes to OnCursorDownMoving instead of
            // OnCursorMoving, and the last position is still updated.
            if (isDown) {
                OnCursorDownMoving?.Invoke();
                return;
            }

            TriggerOnCursorMoving();
        }

        private void LeftClickDown() {
            isDown = true;

            cursorScreenPosClick = cursorScreenPos;
            OnLeftClickDownOnScreen?.Invoke();
        }

        private void LeftClickUp() {
            isDown = false;

            // Only a distance strictly under 5 counts as a click. For example, a press at (100,
            // 100) and a release at (103, 104) give a distance of exactly 5, so
            // OnLeftClickUpOnScreen is raised.
            if (Vector2.Distance(cursorScreenPosClick, cursorScreenPos) < 5.0f) {
                OnLeftClickUpAsButton?.Invoke();
                return;
            }
            OnLeftClickUpOnScreen?.Invoke();
        }
    }
}
