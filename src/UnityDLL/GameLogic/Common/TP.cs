using UnityEngine;

namespace UnityDLL.GameLogic.Common
{
    /// <summary>
    /// 曲线上的一点：参数 t 和它对应的位置 p
    /// </summary>
    public class TP
    {
        public float t;
        public Vector2 p;
    }
}
