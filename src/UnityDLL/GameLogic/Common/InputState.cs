using UnityEngine;

namespace UnityDLL.GameLogic.Common
{
    /// <summary>
    /// 输入状态
    /// </summary>
    public static class InputState
    {
        /// <summary>
        /// 鼠标左键在这一帧松开（触摸也算：Unity 默认用触摸模拟鼠标）
        /// </summary>
        public static bool GetTouchUp()
        {
            return Input.GetMouseButtonUp(0);
        }
    }
}
