/*
 * Maps keyboard, keypad and mouse-wheel input to camera movement, rotation and zoom events. Letter
 * keys are chosen by keyboard layout, and the arrow keys are bound as well, so either set moves
 * the camera. Keypad plus and minus produce fixed scroll amounts through the same Scroll path as
 * the wheel. A rotate button on the InputEvents hub forwards its angle while the dependencies are
 * enabled.
 */
namespace Mechanicus.Dungeon.Input
{
    using ZenveVik.Inputs;
    using System;
    using System.Collections.Generic;
    public class InputInterpreterUICamera : InputInterpreter
    {
        public event Action OnUpArrowDown;
        public event Action OnDownArrowDown;
        public event Action OnRightArrowDown;
        public event Action OnLeftArrowDown;
        public event Action<float> OnScroll;
        public event Action<float> OnBtnRotateCameraClicked;
        public event Action OnRotateNegative;
        public event Action OnRotatePositive;

        public override void CleanEvents()
        {
            OnUpArrowDown = null;
            OnDownArrowDown = null;
            OnRightArrowDown = null;
            OnLeftArrowDown = null;
            OnScroll = null;
            OnBtnRotateCameraClicked = null;
            OnRotateNegative = null;
            OnRotatePositive = null;
        }

        protected override void SetupBindings()
        {
            // On AZERTY layouts Z/Q/S/D move and A/E rotate; otherwise W/A/S/D move and Q/E
            // rotate. S, D and E use the same bindings in both branches.
            if (ApplicationExtensions.IsAzerty())
            {
                AddActionCallback(InputEnum.RAW.KEY_Z, UpArrowDown);
                AddActionCallback(InputEnum.RAW.KEY_Q, LeftArrowDown);
                AddActionCallback(InputEnum.RAW.KEY_S, DownArrowDown);
                AddActionCallback(InputEnum.RAW.KEY_D, RightArrowDown);
                AddActionCallback(InputEnum.RAW.KEY_A_DOWN, RotatePositive);
                AddActionCallback(InputEnum.RAW.KEY_E_DOWN, RotateNegative);
            }
            else
            {
                AddActionCallback(InputEnum.RAW.KEY_W, UpArrowDown);
                AddActionCallback(InputEnum.RAW.KEY_A, LeftArrowDown);
                AddActionCallback(InputEnum.RAW.KEY_S, DownArrowDown);
                AddActionCallback(InputEnum.RAW.KEY_D, RightArrowDown);
                AddActionCallback(InputEnum.RAW.KEY_Q_DOWN, RotatePositive);
                AddActionCallback(InputEnum.RAW.KEY_E_DOWN, RotateNegative);
            }
            // Arrow keys are bound in addition to the letter keys and reach the same handlers, so
            // each binding that fires raises the event on its own.
            AddActionCallback(InputEnum.RAW.KEY_UP, UpArrowDown);
            AddActionCallback(InputEnum.RAW.KEY_DOWN, DownArrowDown);
            AddActionCallback(InputEnum.RAW.KEY_RIGHT, RightArrowDown);
            AddActionCallback(InputEnum.RAW.KEY_LEFT, LeftArrowDown);
            // Minus goes to ZoomOut (Scroll(-10)) and plus to ZoomIn (Scroll(10)), so the keypad
            // uses the same sign convention as the wheel value.
            AddActionCallback(InputEnum.RAW.KEY_KEYPAD_MINUS, ZoomOut);
            AddActionCallback(InputEnum.RAW.KEY_KEYPAD_PLUS, ZoomIn);
            AddRangeCallback(InputEnum.RAW.SCROLL, Scroll);
        }

        public override IEnumerable<Type> GetDependencies()
        {
            return null;
        }

        protected override void EnableDependencies()
        {
            InputEvents.OnBtnRotateCameraClicked.Listen(BtnRotateCameraClicked);
        }

        protected override void DisableDependencies()
        {
            InputEvents.OnBtnRotateCameraClicked.Unlisten(BtnRotateCameraClicked);
        }

        /// <summary>
        /// Passes the hub's angle through unchanged.
        /// </summary>
        private void BtnRotateCameraClicked(float angle)
        {
            if (this.OnBtnRotateCameraClicked != null)
                this.OnBtnRotateCameraClicked(angle);
        }

        private void RotateNegative()
        {
            if (this.OnRotateNegative != null)
                this.OnRotateNegative();
        }

        private void RotatePositive()
        {
            if (this.OnRotatePositive != null)
                this.OnRotatePositive();
        }

        private void UpArrowDown()
        {
            if (this.OnUpArrowDown != null)
                this.OnUpArrowDown();
        }

        private void DownArrowDown()
        {
            if (this.OnDownArrowDown != null)
                this.OnDownArrowDown();
        }

        private void RightArrowDown()
        {
            if (this.OnRightArrowDown != null)
                this.OnRightArrowDown();
        }

        private void LeftArrowDown()
        {
            if (this.OnLeftArrowDown != null)
                this.OnLeftArrowDown();
        }

        private void ZoomIn()
        {
            // Fixed step: keypad plus always raises OnScroll(10), whatever scale the wheel values
            // use.
            this.Scroll(10);
        }

        private void ZoomOut()
        {
            this.Scroll(-10);
        }

        private void Scroll(float scroll)
        {
            // Zero values are dropped, so subscribers only ever see nonzero scroll amounts.
            if (this.OnScroll != null &&  scroll != 0)
                this.OnScroll(scroll);
        }
    }
}
