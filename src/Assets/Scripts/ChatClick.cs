/*
 * Forwards pointer clicks on a UI object to a Lua function: Add attaches a ChatClick to the target
 * and stores the function, and OnPointerClick calls it with no arguments.
 */
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// 点击聊天元素时调用 Lua 函数
/// </summary>
public class ChatClick : MonoBehaviour, IPointerClickHandler
{
    private LuaFunction m_onClick;

    /// <summary>
    /// 给元素加一个点击处理
    /// </summary>
    public static void Add(Transform target, LuaFunction onClick)
    {
        target.gameObject.AddComponent<ChatClick>().m_onClick = onClick;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        m_onClick.Call();
    }
}
