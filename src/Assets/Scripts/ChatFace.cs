/*
 * Builds an animated face element for a chat row. Create makes the face image, initialises it
 * through Init2 with the folder, face name and frame interval, sizes the rect and wires a click
 * when one was given. SetPos then adds the element to the ChatManager's current row and lets the
 * manager handle overflow.
 */
using LuaInterface;
using UnityEngine;

/// <summary>
/// 聊天里的动画表情：目录下的一组帧（face1_2_01、face1_2_02…），按帧间隔播放，按给定大小
/// </summary>
public class ChatFace : ChatElement
{
    private string m_folder;
    private string m_faceName;
    private float m_duration;
    private Vector2 m_size;
    private LuaFunction m_onClick;

    public ChatFace(ChatManager chatManager, string folder, string faceName, float duration, Vector2 size, LuaFunction onClick) : base(chatManager)
    {
        m_folder = folder;
        m_faceName = faceName;
        m_duration = duration;
        m_size = size;
        m_onClick = onClick;
    }

    public override void Create()
    {
        AnimationFace face = CreateFaceImage();
        face.Init2(null, m_folder, m_faceName, m_duration);
        myRect = (RectTransform)m_transform;
        myRect.sizeDelta = m_size;
        // A null handler means no ChatClick is added, so the face ignores clicks.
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
