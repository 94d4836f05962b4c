/*
 * A ScrollRect that shows a long ordered list of Lua-backed rows by reusing a small pool of item
 * GameObjects. Rows are registered by id through AddLuaItemData, and strOrder keeps their display
 * order. Refresh places the row at a given index and passes the GameObject, the index and that
 * row's LuaTable to Setter. UpdateIndex turns the content's scroll offset into a range of indices
 * to refresh. The coroutines wait for the end of the frame before laying out rows or moving
 * content. MaxSize must be set before Start runs, since itemHeight is derived from it there.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;

public class ScrollG : ScrollRect
{
    public LuaFunction Setter = null;
    public LuaFunction Creater = null;
    public int UpIndex = 0;    //上次检查到的Index  
    public int ShowSize = 0;
    public int DownIndex = 0;    //当前检查的Index  
    public int MaxSize = 0; //最大的数量
    public float itemHeight;
    public float top;  //屏幕顶部的高度  
    public float bottom; //屏幕底部的高度  
    public bool isUp; //是否向上滚动  
    public float startY;
    public float spacingY;

    //ScrollView的滚动条  
    public Scrollbar _scrollBar; //滚动条
    public bool isStart = false;
    public void AddLuaItemData(long id, LuaInterface.LuaTable data)
    {
        // The id joins strOrder only on first insertion, so re-adding an id replaces its data but
        // keeps its position.
        if (!LuaItems.ContainsKey(id)) strOrder.Add(id);
        if (LuaItems.ContainsKey(id))
            LuaItems[id] = data;
        else
            LuaItems.Add(id, data);
    }

    public void UpdateUP()
    {
        isUp = true;
        // Sets DownIndex one row above UpIndex, ready for the next upward pass.
        DownIndex = UpIndex - 1;
    }

    public void SetIndex(int Index)
    {
        UpIndex = Index;
    }

    public void SetDownIndex(int Index)
    {
        DownIndex = Index;
    }

    public void Init(LuaFunction func)
    {
        Setter = func;
    }

    /// <summary>
    /// 清理重置
    /// </summary>
    public void Clear()
    {
        LuaItems.Clear();
        strOrder.Clear();
        // Children are detached before Destroy, which only takes effect at frame end, so
        // content.childCount drops at once and Refresh starts creating items again.
        foreach (GameObject item in _ListChildren)
        {
            item.transform.SetParent(null);
            Destroy(item);
        }
        _ListChildren.Clear();
    }

    void Start()
    {
        isStart = true;
        // Average row height: content height divided by MaxSize, so a MaxSize of 0 gives a
        // non-finite height rather than an exception.
        itemHeight = content.sizeDelta.y / MaxSize;
    }

    //更新显示的ScrollItem
    public virtual void UpdateIndex(int index, int Count)
    {

        float down = Mathf.Abs(content.anchoredPosition.y);//向下移动了多少个像素 
        top = down;

        float height = GetSizeTransform().rect.height;
        // Example: viewport 600, top 1000, itemHeight 100 and index 12 give y = 1300, bottom =
        // 1600 and DownIndex = 13. Below index 5 the scroll offset is ignored.
        float y = index < 5 ? height / 2 : top + height / 2;
        bottom = y + height / 2;
        Debug.LogError("################ index=" + index + "######### Count=" + Count + "######### y" + y + "#########");
        DownIndex = (int)(y / itemHeight);//判断y轴在第几个Item之上  
        // A positive UpIndex from an earlier pass is kept; otherwise it starts at DownIndex.
        UpIndex = UpIndex > 0 ? UpIndex : DownIndex;
        Debug.LogError("#########down=" + down + "#########top=" + top + "#########_Height" + height +
                       "##########bottom=" + bottom + "#########DownIndex" + DownIndex + "#########UpIndex=" + UpIndex +

                       "##########y/itemHeight +ShowSize =" + (y / itemHeight + ShowSize) +
                       "#########strOrder.Count=" + strOrder.Count + "#########Count =" + Count);
        if (strOrder.Count >= Count && y / itemHeight + ShowSize <= strOrder.Count)//小于总数的时候更新  
        {
            // Continuing the example, ceil(1000 / 100) = 10, so viewIndex = 12 - 10 + 1 = 3.
            int viewIndex = index - (int)Math.Ceiling((top / itemHeight)) + 1;
            Debug.LogError("#########################更新########UpIndex=" + UpIndex + "#########num=" + viewIndex + "#####index=" + index +
                           "#####top / (itemHeight + spacingY)=" + (top / (itemHeight + spacingY)) +
                            "#####strOrder.Count =" + strOrder.Count);
            if (viewIndex < ShowSize && viewIndex >= 0)
            {
                if (isUp)//向上拖动 
                {
                    // Limits UpIndex to ShowSize - 1 before refreshing downward to viewIndex.
                    UpIndex = UpIndex >= ShowSize ? ShowSize - 1 : UpIndex;
                    for (int m = UpIndex; m >= viewIndex; m--)
                    {
                        Refresh(m, Count);
                    }

                    UpdateUP();
                }
                else if (strOrder.Count > ShowSize)
                {
                    for (int m = UpIndex; m < viewIndex; m++)
                    {
                        // Refreshes row ShowSize + m - 1 if it exists, otherwise the last row.
                        if (strOrder.Count > ShowSize + m - 1)
                            Refresh(ShowSize + m - 1, Count);
                        else
                            Refresh(strOrder.Count - 1, Count);
                    }
                    SetIndex(viewIndex);
                }
            }

            // With DownIndex 13, ShowSize 6 and Count 50, the loop below refreshes rows 7 to 12.
            DownIndex = Mathf.Clamp(DownIndex, ShowSize, Count - 1);
            ShowSize = ShowSize > Count ? Count : ShowSize;
            for (int i = DownIndex - ShowSize; i < DownIndex; i++)
            {
                Refresh(i, Count);
            }
        }
    }

    /// <summary>  
    /// 滚动刷新  
    /// </summary>  
    private void Refresh(int index, int count)
    {
        if (index < 0)
            return;

        GameObject itemGameObject = null;
        // Example: startY 0, itemHeight 100, spacingY 10 and index 3 give y = 330, and the item is
        // placed at -330.
        float y = startY + itemHeight * index + index * spacingY;
        if (content.childCount > ShowSize)
        {
            // The pool has ShowSize + 1 slots. For example, with ShowSize 6, index 9 reuses slot
            // 2.
            itemGameObject = _ListChildren[index % (ShowSize + 1)];

            var transform = itemGameObject.GetComponent<RectTransform>();
            if (transform == null)
                return;

            transform.anchoredPosition = new Vector2(0, -y);
        }
        else
        {
            // Creater is called with 1, and the GameObject it returns is cloned. New items are
            // added until content has more than ShowSize children.
            itemGameObject = Instantiate(Creater.Invoke<int, GameObject>(1));

            var transform = itemGameObject.GetComponent<RectTransform>();
            if (transform == null)
                return;

            transform.anchoredPosition = new Vector2(0, -y);

            itemGameObject.transform.SetParent(content.transform);
            itemGameObject.transform.localScale = Vector3.one;
            _ListChildren.Add(itemGameObject);
        }

        // The index must be within strOrder, and its id must be in LuaItems.
        long id = strOrder[index];
        if (itemGameObject != null && Setter != null)
        {
            Setter.Call(itemGameObject, index, LuaItems[id]);
        }
    }

    public void UpdateAllData()
    {
        DownIndex = 0; UpIndex = 0;
        isUp = true;
        StartCoroutine(UpdateAll());
    }

    //底部向上刷新
    public void UpdateAllDataForDownToUP()
    {
        isUp = true;
        var pos = content.anchoredPosition;
        SetDownIndex(strOrder.Count - ShowSize);
        // Scrolls to the last ShowSize rows. Example: 20 rows, ShowSize 6, itemHeight 100,
        // spacingY 10 and startY 0 give 1400 + 200 = 1600.
        pos.y = startY + itemHeight * (strOrder.Count - ShowSize) + (spacingY * strOrder.Count);
        content.anchoredPosition = pos;
        UpdateIndex(DownIndex, strOrder.Count);
    }

    public void UpdateSize()
    {
    }

    public void UpdatePos()
    {
        StartCoroutine(Delay(strOrder.Count, ShowSize));
    }

    private RectTransform GetSizeTransform()
    {
        // The viewport is taken to be content's parent.
        return content.parent.GetComponent<RectTransform>();
    }

    public void ReSetContentPos()
    {
        var pos = content.anchoredPosition;
        pos.y = 0;
        content.anchoredPosition = pos;

        isUp = false;
    }

    //数字顺序
    public List<long> strOrder = new List<long>();

    //保存LuaItem实例
    public Dictionary<long, LuaInterface.LuaTable> LuaItems = new Dictionary<long, LuaInterface.LuaTable>();


    protected override void LateUpdate()
    {
        base.LateUpdate();
    }

    /// <summary>
    /// 创建子集
    /// </summary>
    private List<GameObject> _ListChildren = new List<GameObject>();

    IEnumerator UpdateAll()
    {
        yield return new WaitForEndOfFrame();
        int count = strOrder.Count;
        // Only the first min(row count, ShowSize) rows are laid out.
        count = count < ShowSize ? count : ShowSize;
        for (int i = 0; i < count; i++)
        {
            Refresh(i, strOrder.Count);
        }
    }

    IEnumerator Delay(int count, int showSize)
    {
        yield return new WaitForEndOfFrame();
        if (count > showSize)
        {
            var pos = content.anchoredPosition;
            var rect = GetSizeTransform();
            // Uses the bottom value left by the last UpdateIndex call.
            var y = rect.rect.height - bottom;
            pos.y = y;
            content.anchoredPosition = pos;
            isUp = true;
            Debug.LogError(count + "    " + showSize);
        }
    }
}
