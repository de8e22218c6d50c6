/*
 * Turns a left-button press, hold and release into camera drag events carrying the current and
 * previous cursor screen positions. Mouse X and Y callbacks keep cursorScreenPos up to date,
 * button-down arms the drag, and each held-button callback goes through Drag. Button-up raises
 * OnDragEnded and clears the state through Reset. All tracking state is static, so every instance
 * of this class shares it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Dungeon.Input
{
    public class InputInterpreterCameraDragAndDrop : ZenveVik.Inputs.InputInterpreter
    {
        #region PublicEvents

        public event Action OnDragStarted;
        public event Action<Vector2, Vector2> OnDragging;
        public event Action OnDragEnded;

        #endregion
        #region Variables

        private static Vector2 cursorScreenPos;
        private static bool isEnabled;
        private static bool isStarted;
        /// <summary>
        /// Only ever tested for null, as a marker: the first held callback after arming stores it
        /// and returns, so the drag starts one callback later.
        /// </summary>
        private static Vector3? startScreenPosition;
        /// <summary>
        /// Cursor position from the previous held callback, sent as the second argument of
        /// OnDragging; null until the drag has started.
        /// </summary>
        private static Vector2? lastCursorScreenPosition;

        #endregion

        public override void CleanEvents()
        {
            OnDragStarted = null;
            OnDragging = null;
            OnDragEnded = null;
        }

        protected override void Reset()
        {
            isStarted = false;
            isEnabled = false;
            startScreenPosition = null;
            lastCursorScreenPosition = null;
            cursorScreenPos = Vector3.zero;
        }

        protected override void SetupBindings()
        {
            AddRangeCallback(ZenveVik.Inputs.InputEnum.RAW.MOUSE_POSITION_X, CursorScreenPositionX);
            AddRangeCallback(ZenveVik.Inputs.InputEnum.RAW.MOUSE_POSITION_Y, CursorScreenPositionY);
            AddActionCallback(ZenveVik.Inputs.InputEnum.RAW.LEFT_CLICK_DOWN, EnableDrag);
            AddActionCallback(ZenveVik.Inputs.InputEnum.RAW.LEFT_CLICK, Drag);
            AddActionCallback(ZenveVik.Inputs.InputEnum.RAW.LEFT_CLICK_UP, EndDrag);
        }

        public override IEnumerable<Type> GetDependencies()
        {
            return null;
        }

        protected override void EnableDependencies()
        {
        }

        protected override void DisableDependencies()
        {
        }

        #region Input Callbacks

        private void CursorScreenPositionX(float cursorScreenX)
        {
            cursorScreenPos.x = cursorScreenX;
        }

        private void CursorScreenPositionY(float cursorScreenY)
        {
            cursorScreenPos.y = cursorScreenY;
        }

        private void EnableDrag()
        {
            isEnabled = true;
        }

        private void StartDrag()
        {
            isStarted = true;

            if (OnDragStarted != null)
            {
                OnDragStarted();
            }
        }

        /// <summary>
        /// Trace with the cursor at (10,10), (10,10), then (12,10). The first held call only sets
        /// startScreenPosition. The second sets last to (10,10), raises OnDragStarted and raises
        /// OnDragging((10,10),(10,10)). The third raises OnDragging((12,10),(10,10)).
        /// </summary>
        private void Drag()
        {
            if (!isEnabled)
            {
                return;
            }

            if (startScreenPosition == null)
            {
                startScreenPosition = cursorScreenPos;
                return;
            }

            // An unchanged cursor raises nothing, so after the first OnDragging the event fires
            // only on movement.
            if (lastCursorScreenPosition != null && lastCursorScreenPosition.Value == cursorScreenPos)
            {
                lastCursorScreenPosition = cursorScreenPos;
                return;
            }

            // On the first pass the previous position equals the current one, so the first
            // OnDragging carries a zero delta.
            if (lastCursorScreenPosition == null)
            {
                lastCursorScreenPosition = cursorScreenPos;
            }

            if (!isStarted)
            {
                StartDrag();
            }

            if (OnDragging != null)
            {
                OnDragging(cursorScreenPos, lastCursorScreenPosition.Value);
            }

            lastCursorScreenPosition = cursorScreenPos;
        }

        /// <summary>
        /// OnDragEnded fires on every release, even when the hold was too short for OnDragStarted.
        /// Reset then disarms the drag until the next button-down.
        /// </summary>
        private void EndDrag()
        {
            if (OnDragEnded != null)
            {
                OnDragEnded();
            }

            Reset();
        }

        #endregion
    }
}
