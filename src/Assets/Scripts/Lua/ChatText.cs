/*
 * Lays out chat text that wraps across rows. Create builds the Text with its colour and size, fits
 * the rect to the text, and optionally adds an underline and a click handler. SetPos adds the
 * element to the ChatManager's current row. DealMoreElement then keeps the longest prefix that
 * fits and moves the rest into a new ChatText on a new row, which repeats the same steps.
 */
using System.Globalization;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 聊天里的一段文字：颜色、字号，可带下划线；本行放不下的部分换到下一行
/// </summary>
public class ChatText : ChatElement
{
    private string m_content;
    private Color m_color;
    private int m_fontSize;
    private bool m_underline;
    private LuaFunction m_onClick;
    private Text m_text;

    public ChatText(ChatManager chatManager, string content, Color color, int fontSize, bool underline, LuaFunction onClick) : base(chatManager)
    {
        m_content = content;
        m_color = color;
        m_fontSize = fontSize;
        m_underline = underline;
        m_onClick = onClick;
    }

    public ChatText(ChatManager chatManager, string content, string color, int fontSize, bool underline, LuaFunction onClick)
        : this(chatManager, content, hexToColor(color), fontSize, underline, onClick)
    {
    }

    /// <summary>
    /// "#rrggbb" 或 "#rrggbbaa"（# 可省）转成颜色
    /// </summary>
    public static Color hexToColor(string hex)
    {
        // Each pair of hex digits fills the next channel, and alpha defaults to 1. For example,
        // "#ff8000" gives (1, 0.502, 0, 1), and a trailing "80" would set alpha to 128/255 ≈
        // 0.502. An odd last digit is dropped by the integer division.
        hex = hex.TrimStart('#');
        float[] c = { 0, 0, 0, 1 };
        for (int i = 0; i < hex.Length / 2; i++)
        {
            c[i] = byte.Parse(hex.Substring(i * 2, 2), NumberStyles.HexNumber) / 255f;
        }
        return new Color(c[0], c[1], c[2], c[3]);
    }

    public override void Create()
    {
        m_text = CreateText();
        m_text.color = m_color;
        m_text.fontSize = m_fontSize;
        myRect = (RectTransform)m_transform;
        SetText(m_content);
        if (m_underline)
        {
            // 下划线：贴着文字底边、和文字一样宽的细线
            GameObject line = DefaultControls.CreateImage(new DefaultControls.Resources());
            RectTransform rect = line.GetComponent<RectTransform>();
            rect.SetParent(m_transform);
            rect.anchorMin = Vector2.zero;
            rect.anchorMax = new Vector2(1, 0);
            rect.pivot = Vector2.zero;
            rect.sizeDelta = new Vector2(0, 1);
            rect.anchoredPosition = Vector2.zero;
            line.GetComponent<Image>().color = m_color;
        }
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

    /// <summary>
    /// 本行放得下的字留下，其余的作为新的一段放到下一行；行首以外一个字也放不下时整段换行
    /// </summary>
    public override void DealMoreElement()
    {
        string all = m_text.text;
        // Room left in the row: grid width minus this element's anchored x.
        float space = gridRect.rect.width - myRect.anchoredPosition.x;
        int n = all.Length;
        // WidthOf overwrites m_text.text while measuring, so SetText must restore it afterwards.
        // Shrinking one character at a time finds the longest prefix that fits.
        while (n > 0 && WidthOf(all.Substring(0, n)) > space)
        {
            n--;
        }
        // When nothing fits and cuIndex is above 0, the full text is restored and handed to the
        // manager's DealMoreElement, then the split is retried at the new position.
        if (n == 0 && cuIndex > 0)
        {
            SetText(all);
            _chatManager.DealMoreElement(this);
            DealMoreElement();
            return;
        }
        // At the first position at least one character is kept, so an over-wide character cannot
        // recurse forever.
        n = System.Math.Max(n, 1);
        SetText(all.Substring(0, n));
        if (n < all.Length)
        {
            ChatText more = new ChatText(_chatManager, all.Substring(n), m_color, m_fontSize, m_underline, m_onClick);
            more.Create();
            _chatManager.NewRow();
            more.SetPos();
        }
    }

    public void AddOnClick(LuaFunction onClick)
    {
        ChatClick.Add(m_transform, onClick);
    }

    private float WidthOf(string text)
    {
        m_text.text = text;
        return m_text.preferredWidth;
    }

    private void SetText(string text)
    {
        m_text.text = text;
        myRect.sizeDelta = new Vector2(m_text.preferredWidth, m_text.preferredHeight);
    }
}
