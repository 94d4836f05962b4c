// 替身：DOTween（DG.Tweening）。只有 GameApp 调用的 DOTween.Init：把 DOTweenComponent 放到它自己的 GameObject 上并返回
using UnityEngine;
using DG.Tweening.Core;

namespace DG.Tweening
{
    /// <summary>
    /// Init 的返回类型（GameApp 把它 as 成 DOTweenComponent）
    /// </summary>
    public interface IDOTweenInit
    {
    }

    public static class DOTween
    {
        /// <summary>
        /// 建一个带 DOTweenComponent 的 GameObject 并返回该组件
        /// </summary>
        public static IDOTweenInit Init()
        {
            GameObject go = new GameObject("[DOTween]");
            return go.AddComponent<DOTweenComponent>();
        }
    }
}

namespace DG.Tweening.Core
{
    /// <summary>
    /// DOTween 的驱动组件（此处没有补间要驱动）
    /// </summary>
    public class DOTweenComponent : MonoBehaviour, IDOTweenInit
    {
    }
}
