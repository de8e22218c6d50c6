// Stand-in for Unity's UnityEngine.Input (not the engine): nothing is pressed unless the host says so (UnityEngine.StandIn.Host.SetKey etc.);
// the pointer rests mid-screen until the host moves it; the axes src reads answer from the keys held, the pointer's move and the wheel.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        static readonly HashSet<KeyCode> s_Down = new HashSet<KeyCode>();
        static readonly Dictionary<KeyCode, int> s_PressedFrame = new Dictionary<KeyCode, int>(), s_ReleasedFrame = new Dictionary<KeyCode, int>();
        static Vector3? s_MousePosition;
        static Vector3 s_MovedFrom;
        static Vector2 s_Scroll;
        static int s_MovedFrame = -1, s_ScrollFrame = -1;

        internal static void SetKey(KeyCode k, bool down)
        {
            if (down && s_Down.Add(k)) s_PressedFrame[k] = Time.frameCount + 1;
            else if (!down && s_Down.Remove(k)) s_ReleasedFrame[k] = Time.frameCount + 1;
        }

        /// <summary>The pointer's move counts in the next frame, from where it stood at the last one.</summary>
        internal static void SetMousePosition(Vector3 position)
        {
            if (s_MovedFrame != Time.frameCount + 1) { s_MovedFrom = mousePosition; s_MovedFrame = Time.frameCount + 1; }
            s_MousePosition = position;
        }

        /// <summary>The wheel's turn (in notches) is the next frame's scroll delta, as Unity's is per frame.</summary>
        internal static void SetScroll(Vector2 delta) { s_Scroll = delta; s_ScrollFrame = Time.frameCount + 1; }

        internal static void Reset()
        {
            s_Down.Clear(); s_PressedFrame.Clear(); s_ReleasedFrame.Clear();
            s_MousePosition = null; s_MovedFrame = -1; s_ScrollFrame = -1; inputString = "";
        }

        public static bool GetKey(KeyCode key) => s_Down.Contains(key);
        public static bool GetKeyDown(KeyCode key) => s_PressedFrame.TryGetValue(key, out var f) && f == Time.frameCount;
        public static bool GetKeyUp(KeyCode key) => s_ReleasedFrame.TryGetValue(key, out var f) && f == Time.frameCount;
        public static bool GetMouseButton(int button) => GetKey(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonDown(int button) => GetKeyDown(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonUp(int button) => GetKeyUp(KeyCode.Mouse0 + button);

        /// <summary>Unity's default axes: the mouse's and the wheel's at 0.1 a pixel or notch; the keys' -1, 0 or 1 (no smoothing).</summary>
        public static float GetAxis(string axisName) => GetAxisRaw(axisName);

        public static float GetAxisRaw(string axisName)
        {
            var moved = s_MovedFrame == Time.frameCount ? mousePosition - s_MovedFrom : Vector3.zero;
            switch (axisName)
            {
                case "Mouse X": return moved.x * 0.1f;
                case "Mouse Y": return moved.y * 0.1f;
                case "Mouse ScrollWheel": return mouseScrollDelta.y * 0.1f;
                case "Horizontal": return Keys(KeyCode.RightArrow, KeyCode.D) - Keys(KeyCode.LeftArrow, KeyCode.A);
                case "Vertical": return Keys(KeyCode.UpArrow, KeyCode.W) - Keys(KeyCode.DownArrow, KeyCode.S);
                default: throw new ArgumentException("Input Axis " + axisName + " is not setup.");
            }
        }

        static float Keys(KeyCode key, KeyCode alternative) => GetKey(key) || GetKey(alternative) ? 1f : 0f;

        public static Vector3 mousePosition => s_MousePosition ?? new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
        public static Vector2 mouseScrollDelta => s_ScrollFrame == Time.frameCount ? s_Scroll : Vector2.zero;
        public static string inputString { get; internal set; } = "";
    }
}
