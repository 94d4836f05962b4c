/*
 * Builds a static image element for a chat row. Create makes the Image, loads its sprite from
 * Resources by folder and name, sizes the rect and attaches a click handler when one was given.
 * SetPos adds the element to the ChatManager's current row and then passes it to the manager's
 * overflow handling.
 */
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 聊天里的图片：图集目录下的一张图，按给定大小
/// </summary>
public class ChatImage : ChatElement
{
    private string m_folder;
    private string m_spriteName;
    private Vector2 m_size;
    private LuaFunction m_onClick;

    public ChatImage(ChatManager chatManager, string folder, string spriteName, Vector2 size, LuaFunction onClick) : base(chatManager)
    {
        m_folder = folder;
        m_spriteName = spriteName;
        m_size = size;
        m_onClick = onClick;
    }

    public override void Create()
    {
        Image image = CreateImage();
        image.sprite = ResourceManager.LoadSpriteFromResources(m_folder, m_spriteName);
        myRect = (RectTransform)m_transform;
        myRect.sizeDelta = m_size;
        // Without a handler, no ChatClick component is added.
        if (m_onClick != null)
        {
            AddOnClick(m_onClick);
        }
    }

    public override void SetPos()
    {
        _chatManager.AddToRow(this);
        DealMoreElement();
    }

    public override void DealMoreElement()
    {
        _chatManager.DealMoreElement(this);
    }

    public void AddOnClick(LuaFunction onClick)
    {
        ChatClick.Add(m_transform, onClick);
    }
}
