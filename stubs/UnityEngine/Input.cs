// 替身：UnityEngine.Input 与 KeyCode（键鼠输入）；状态由 Player.SetMousePosition/SetMouseButton/SetKey 给出
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>读这一帧的输入：按下/松开相对上一帧算出</summary>
    public static class Input
    {
        internal static Vector3 s_mousePosition;
        internal static HashSet<KeyCode> s_held = new HashSet<KeyCode>();
        private static HashSet<KeyCode> s_now = new HashSet<KeyCode>();
        private static HashSet<KeyCode> s_last = new HashSet<KeyCode>();

        internal static void Reset()
        {
            s_mousePosition = Vector3.zero;
            s_held.Clear();
            s_now.Clear();
            s_last.Clear();
        }

        /// <summary>
        /// Unity refreshes input by itself every frame. Here Down and Up change only when NextFrame
        /// runs, which compares a fresh copy of the held set with the previous frame's copy.
        /// </summary>
        internal static void NextFrame()
        {
            s_last = s_now;
            s_now = new HashSet<KeyCode>(s_held);
        }

        public static Vector3 mousePosition
        {
            get { return s_mousePosition; }
        }

        public static bool GetKey(KeyCode key)
        {
            return s_now.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return s_now.Contains(key) && !s_last.Contains(key);
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return !s_now.Contains(key) && s_last.Contains(key);
        }

        public static bool GetMouseButtonDown(int button)
        {
            return GetKeyDown(KeyCode.Mouse0 + button);
        }

        public static bool GetMouseButtonUp(int button)
        {
            return GetKeyUp(KeyCode.Mouse0 + button);
        }
    }

    public enum KeyCode
    {
        None = 0,
        I = 105,
        LeftControl = 306,
        Mouse0 = 323,
        Mouse1 = 324,
        Mouse2 = 325
    }
}
