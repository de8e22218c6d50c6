// Stand-in for Unity's UnityEngine.Input (not the engine): nothing is pressed unless the host says so (UnityEngine.StandIn.Host.SetKey etc.).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        static readonly HashSet<KeyCode> s_Down = new HashSet<KeyCode>();
        static readonly Dictionary<KeyCode, int> s_PressedFrame = new Dictionary<KeyCode, int>(), s_ReleasedFrame = new Dictionary<KeyCode, int>();

        internal static void SetKey(KeyCode k, bool down)
        {
            if (down && s_Down.Add(k)) s_PressedFrame[k] = Time.frameCount + 1;
            else if (!down && s_Down.Remove(k)) s_ReleasedFrame[k] = Time.frameCount + 1;
        }
        internal static void Reset() { s_Down.Clear(); s_PressedFrame.Clear(); s_ReleasedFrame.Clear(); mousePosition = Vector3.zero; mouseScrollDelta = Vector2.zero; inputString = ""; }

        public static bool GetKey(KeyCode key) => s_Down.Contains(key);
        public static bool GetKeyDown(KeyCode key) => s_PressedFrame.TryGetValue(key, out var f) && f == Time.frameCount;
        public static bool GetKeyUp(KeyCode key) => s_ReleasedFrame.TryGetValue(key, out var f) && f == Time.frameCount;
        public static bool GetMouseButton(int button) => GetKey(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonDown(int button) => GetKeyDown(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonUp(int button) => GetKeyUp(KeyCode.Mouse0 + button);
        public static float GetAxis(string axisName) => 0f;
        public static float GetAxisRaw(string axisName) => 0f;
        public static Vector3 mousePosition { get; internal set; }
        public static Vector2 mouseScrollDelta { get; internal set; }
        public static string inputString { get; internal set; } = "";
    }
}
