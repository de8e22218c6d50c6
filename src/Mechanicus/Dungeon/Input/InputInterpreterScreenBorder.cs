/*
 * Turns raw mouse position samples into events for the cursor touching an edge of the screen. Each
 * X sample is clamped and stored. Each Y sample is clamped and stored, then checks the stored
 * point against a pixel margin from all four edges and raises the matching events. The stored
 * point is static, so every instance reads and writes the same cursor position. SetMargin returns
 * the instance so it can be chained after construction.
 */
namespace Mechanicus.Dungeon.Input
{
    using ZenveVik.Inputs;
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public class InputInterpreterScreenBorder : InputInterpreter
    {
        public event Action OnLeft;
        public event Action OnRight;
        public event Action OnTop;
        public event Action OnBottom;

        /// <summary>
        /// Static, so calling Reset on any instance zeroes the position for all instances.
        /// </summary>
        private static Vector2 cursorScreenPos = Vector3.zero;


        /// <summary>
        /// Margin in pixels; every edge comparison includes it, so a cursor exactly 20 pixels from
        /// an edge still counts.
        /// </summary>
        private int margin = 20;

        public override void CleanEvents()
        {
            OnLeft = null;
            OnRight = null;
            OnTop = null;
            OnBottom = null;
        }

        protected override void Reset()
        {
            cursorScreenPos = Vector3.zero;
        }

        protected override void SetupBindings()
        {
            // The X callback only stores its value, so a horizontal move alone raises nothing
            // until the next Y sample runs the check.
            AddRangeCallback(InputEnum.RAW.MOUSE_POSITION_X, CursorScreenPositionX);
            AddRangeCallback(InputEnum.RAW.MOUSE_POSITION_Y, CursorScreenPositionY);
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

        public InputInterpreterScreenBorder SetMargin(int value)
        {
            this.margin = value;
            return this;
        }

        private void CursorScreenPositionX(float cursorScreenX)
        {
            // Clamping to the screen range means a cursor reported outside the window is treated
            // as sitting on the nearest edge.
            cursorScreenPos.x = Mathf.Clamp(cursorScreenX, 0, Screen.width);
        }
        private void CursorScreenPositionY(float cursorScreenY)
        {
            cursorScreenPos.y = Mathf.Clamp(cursorScreenY, 0, Screen.height);
            Update();
        }

        private void Update()
        {
            // The four checks are independent, so a corner can raise two events: with margin 20 on
            // 1920x1080, (5, 1070) raises OnTop and OnLeft.
            if (cursorScreenPos.y <= margin && OnBottom != null)
            {
                OnBottom();
            }
            if (cursorScreenPos.y >= Screen.height - margin && OnTop != null)
            {
                OnTop();
            }
            if (cursorScreenPos.x <= margin && OnLeft != null)
            {
                OnLeft();
            }
            if (cursorScreenPos.x >= Screen.width - margin && OnRight != null)
            {
                OnRight();
            }
        }
    }
}
