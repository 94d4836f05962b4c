/*
 * Lays out chat elements in rows under ChatGrid. AddToRow appends an element to the last row right
 * after its predecessor, and NewRow starts a row. DealMoreElement moves an element that overflows
 * the grid width onto a new row. Vertical offsets come from RowTop, which sums the tallest element
 * of every row above.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 一条聊天消息的排版：ChatGrid 下按行从左到右放文字、图片、表情，行宽是 ChatGrid 的宽
/// </summary>
public class ChatManager : MonoBehaviour
{
    /// <summary>
    /// 聊天元素的父节点
    /// </summary>
    public Transform ChatGrid;

    /// <summary>
    /// 每行的元素，ChatElement 的 cuRow/cuIndex 是它在这里的位置
    /// </summary>
    private List<List<ChatElement>> m_rows = new List<List<ChatElement>>();

    /// <summary>
    /// 放到最后一行，紧跟在前一个元素之后
    /// </summary>
    public void AddToRow(ChatElement element)
    {
        if (m_rows.Count == 0)
        {
            NewRow();
        }
        List<ChatElement> row = m_rows[m_rows.Count - 1];
        float x = 0;
        if (row.Count > 0)
        {
            RectTransform prev = row[row.Count - 1].myRect;
            // The next element starts where the previous one ends: a predecessor at x 40 with
            // width 60 puts this one at x 100.
            x = prev.anchoredPosition.x + prev.sizeDelta.x;
        }
        element.cuRow = m_rows.Count - 1;
        element.cuIndex = row.Count;
        row.Add(element);
        element.myRect.anchoredPosition = new Vector2(x, RowTop(element.cuRow));
    }

    /// <summary>
    /// 之后的元素从新的一行开始
    /// </summary>
    public void NewRow()
    {
        m_rows.Add(new List<ChatElement>());
    }

    /// <summary>
    /// 放不下的元素（不是行首时）整个移到下一行；返回是否移了
    /// </summary>
    public bool DealMoreElement(ChatElement element)
    {
        RectTransform grid = (RectTransform)ChatGrid;
        // An element that is first in its row is never moved, so one wider than the grid stays
        // overflowing. Example: with a grid 300 wide, an element at x 250 with width 80 ends at
        // 330, which is more than 300, so it moves.
        if (element.cuIndex == 0 || element.myRect.anchoredPosition.x + element.myRect.sizeDelta.x <= grid.rect.width)
        {
            return false;
        }
        m_rows[element.cuRow].Remove(element);
        NewRow();
        AddToRow(element);
        return true;
    }

    /// <summary>
    /// 行的上沿：上面各行的高（行里最高的元素）之和，向下为负
    /// </summary>
    private float RowTop(int row)
    {
        float y = 0;
        for (int r = 0; r < row; r++)
        {
            float height = 0;
            foreach (ChatElement e in m_rows[r])
            {
                height = System.Math.Max(height, e.myRect.sizeDelta.y);
            }
            y -= height;
        }
        return y;
    }
}
