/*
 * Sets up and drives the carousel. Init adds an EventBehavior and a DragItem to the child under
 * each frame/pos slot, then adds a DragPanel. Its Awake records the three slot positions, gives
 * each card its starting slot, scale and colour, and listens on the dragArea child. Drags move all
 * cards together, and a swipe or side tap releases them to animate one slot over; the card that
 * lands in the centre reports the end. Taps, drag start and drag end are passed on to Lua
 * functions set through the chained setters.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using LuaInterface;

public class DragPanel : MonoBehaviour
{
    /// <summary>
    /// Cards in child order pos1, pos2, pos3, which start at Center, Left and Right.
    /// </summary>
    private DragItem[] items;

    //三个面板的位置
    private Vector3[] points;

    //三个面板的缩放
    private Vector3[] scales;

    //三个面板的颜色
    private Color[] colors;

    //释放滑屏
    [HideInInspector]
    public bool release;

    //拖动区域
    [HideInInspector]
    public Transform areaTrans;

    //是否开始拖拽
    private bool starting;

    void Awake()
    {
        points = new Vector3[3];
        scales = new Vector3[3];
        items = new DragItem[3];
        colors = new Color[3];

        for (int i = 0; i < 3; i++)
        {
            items[i] = transform.FindChild("frame/pos" + (i + 1)).GetChild(0).GetComponent<DragItem>();
        }

        // Positions are stored in slot order, not child order: pos2's card (Left) goes first,
        // pos1's (Center) second and pos3's (Right) last. GetPos reads them back in that order
        // through (int)EDirection.
        points[0] = items[1].transform.position;
        points[1] = items[0].transform.position;
        points[2] = items[2].transform.position;

        // Both side slots share scale 0.7 and grey; only the centre is full size and white.
        scales[0] = new Vector3(0.7f, 0.7f, 1);
        scales[1] = new Vector3(1, 1, 1);
        scales[2] = new Vector3(0.7f, 0.7f, 1);

        colors[0] = Color.grey;
        colors[1] = Color.white;
        colors[2] = Color.grey;

        items[0].selfDir.direction = EDirection.Center;
        items[1].selfDir.direction = EDirection.Left;
        items[2].selfDir.direction = EDirection.Right;

        Array.ForEach(items, item =>
        {
            item.panel = this;
            // Neighbour slots are filled before the card's own scale and colour are applied.
            GetLR(item);
            item.selfDir.v3Scale = GetScale(item.selfDir.direction);
            item.transform.localScale = item.selfDir.v3Scale;
            item.selfDir.color = GetColor(item.selfDir.direction);
            item.SetColor(item.selfDir.color);
            item.ToString();
        });

        // Drags on the background area move the cards too. Its pointer-up passes no card, so a tap
        // there never fires onCenterClick.
        GameObject areaObj = transform.FindChild("dragArea").gameObject;
        var eventBehavior = areaObj.AddComponent<EventBehavior>();
        eventBehavior.SetOnPointerDownEvent((eventData) =>
        {
            if (!release)
                OnPointerDown();
        });
        eventBehavior.SetOnPointerUpEvent((eventData, size) =>
        {
            if (!release)
                OnPointerUp(size, null);
        });
        eventBehavior.SetOnPointerDragEvent((size) =>
        {
            if (!release)
                OnPointerDrag(size);
        });

        areaTrans = areaObj.transform;
    }

    //点击触发
    public void OnPointerDown()
    {
    }
    public void OnPointerUp(Vector2 size, DragItem clickItem)
    {
        // Under 5 px of horizontal movement counts as a tap and reports the clicked card's name;
        // since DragItem turns side-card taps into 6 px swipes, only the centre card gets this
        // far. Anything wider releases every card toward the swipe's sign and notifies
        // onStartDrag.
        if (Mathf.Abs(size.x) < 5)
        {
            if (clickItem != null)
            {
                if (onCenterClick != null)
                {
                    onCenterClick.Call(clickItem.gameObject.name);
                }
            }
        }
        else
        {
            Array.ForEach(items, item => item.Release((size.x > 0) ? 1 : -1));
            if (onStartDrag != null)
                onStartDrag.Call();
        }
    }

    //滑动时触发
    public void OnPointerDrag(Vector2 size)
    {
        // Drags under 5 px leave the cards still. Beyond that, each pixel moves the cards 0.1%
        // toward the next slot, so 300 px is 30% and 1000 px or more is a full slot.
        if (Mathf.Abs(size.x) > 5)
        {
            // starting stays set until OnEndDrag, so this path fires onStartDrag only once per
            // drag.
            if (!starting)
            {
                starting = true;
                OnStartDrag();
            }
            Array.ForEach(items, item => item.Move(Mathf.Clamp(size.x * 0.001f, -1, 1)));
        }
    }

    //开始滑动触发
    public void OnStartDrag()
    {
        if (onStartDrag != null)
        {
            onStartDrag.Call();
        }
    }

    //单个滑动触发
    public void OnEndDrag(DragItem centerItem)
    {
        // Called by the card that has just settled into the centre, with that card's name.
        starting = false;
        if (onEndDrag != null)
        {
            onEndDrag.Call(centerItem.gameObject.name);
        }
    }

    /// <summary>
    /// 获取位置
    /// </summary>
    public Vector3 GetPos(EDirection dir)
    {
        // The three tables are indexed by the direction's integer value, which therefore has to
        // fall between 0 and 2.
        return points[(int)dir];
    }
    public Vector3 GetScale(EDirection dir)
    {
        return scales[(int)dir];
    }
    public Color GetColor(EDirection dir)
    {
        return colors[(int)dir];
    }
    public void SetScale(DirectionNode self)
    {
        switch (self.direction)
        {
            case EDirection.Left:
                break;
            case EDirection.Center:
                break;
            case EDirection.Right:
                break;
        }
    }
    //计算item中当前自身的state
    public void GetSelfOnRelease(DirectionNode self, float value)
    {
        // Positive values rotate Left to Center, Center to Right and Right round to Left; negative
        // values rotate the other way. Only direction, scale and colour change here, and the
        // caller sets the position.
        if (value > 0)
        {
            switch (self.direction)
            {
                case EDirection.Left:
                    self.direction = EDirection.Center;
                    self.v3Scale = GetScale(EDirection.Center);
                    self.color = GetColor(EDirection.Center);
                    break;
                case EDirection.Center:
                    self.direction = EDirection.Right;
                    self.v3Scale = GetScale(EDirection.Right);
                    self.color = GetColor(EDirection.Right);
                    break;
                case EDirection.Right:
                    self.direction = EDirection.Left;
                    self.v3Scale = GetScale(EDirection.Left);
                    self.color = GetColor(EDirection.Left);
                    break;
            }
        }
        else
        {
            switch (self.direction)
            {
                case EDirection.Left:
                    self.direction = EDirection.Right;
                    self.v3Scale = GetScale(EDirection.Right);
                    self.color = GetColor(EDirection.Right);
                    break;
                case EDirection.Center:
                    self.direction = EDirection.Left;
                    self.v3Scale = GetScale(EDirection.Left);
                    self.color = GetColor(EDirection.Left);
                    break;
                case EDirection.Right:
                    self.direction = EDirection.Center;
                    self.v3Scale = GetScale(EDirection.Center);
                    self.color = GetColor(EDirection.Center);
                    break;
            }
        }
    }

    //计算item中左右item在默认位置时的方向
    public void GetLR(DragItem item)
    {
        GetLR(item.selfDir, item.leftDir, item.rightDir);
    }
    public void GetLR(DirectionNode self, DirectionNode left, DirectionNode right)
    {
        // Left receives the slot a negative move leads to and right the slot a positive move leads
        // to, wrapping round: the Left card's left is the Right slot and its right is Center.
        switch (self.direction)
        {
            case EDirection.Left:
                left.direction = EDirection.Right;
                left.v3Pos = GetPos(EDirection.Right);
                left.v3Scale = GetScale(EDirection.Right);
                left.color = GetColor(EDirection.Right);
                right.direction = EDirection.Center;
                right.v3Pos = GetPos(EDirection.Center);
                right.v3Scale = GetScale(EDirection.Center);
                right.color = GetColor(EDirection.Center);
                break;
            case EDirection.Center:
                left.direction = EDirection.Left;
                left.v3Pos = GetPos(EDirection.Left);
                left.v3Scale = GetScale(EDirection.Left);
                left.color = GetColor(EDirection.Left);
                right.direction = EDirection.Right;
                right.v3Pos = GetPos(EDirection.Right);
                right.v3Scale = GetScale(EDirection.Right);
                right.color = GetColor(EDirection.Right);
                break;
            case EDirection.Right:
                left.direction = EDirection.Center;
                left.v3Pos = GetPos(EDirection.Center);
                left.v3Scale = GetScale(EDirection.Center);
                left.color = GetColor(EDirection.Center);
                right.direction = EDirection.Left;
                right.v3Pos = GetPos(EDirection.Left);
                right.v3Scale = GetScale(EDirection.Left);
                right.color = GetColor(EDirection.Left);
                break;
        }
    }

    //点击触发事件
    private LuaFunction onCenterClick;
    //滑动触发事件
    private LuaFunction onStartDrag;
    //单个滑动触发事件
    private LuaFunction onEndDrag;

    /// <summary>
    /// Each setter stores one Lua function, replacing any earlier one, and returns the panel so
    /// calls can be chained.
    /// </summary>
    public DragPanel SetOnCenterClick(LuaFunction onCenterClick)
    {
        this.onCenterClick = onCenterClick;
        return this;
    }

    public DragPanel SetOnStartDrag(LuaFunction onStartDrag)
    {
        this.onStartDrag = onStartDrag;
        return this;
    }
    public DragPanel SetOnEndDrag(LuaFunction onEndDrag)
    {
        this.onEndDrag = onEndDrag;
        return this;
    }

    public static DragPanel Init(GameObject go)
    {
        // EventBehavior goes on each card before DragItem, and the cards are set up before the
        // panel, because DragItem's Awake looks up EventBehavior and DragPanel's Awake looks up
        // each DragItem.
        for (int i = 0; i < 3; i++)
        {
            GameObject itemObj = go.transform.FindChild("frame/pos" + (i + 1)).GetChild(0).gameObject;
            itemObj.AddComponent<EventBehavior>();
            itemObj.AddComponent<DragItem>();
        }

        DragPanel dragPanel = go.AddComponent<DragPanel>();

        return dragPanel;
    }
}

/// <summary>
/// One slot description: which slot it is, plus the position, scale and colour a card takes there.
/// </summary>
public class DirectionNode
{
    public EDirection direction;
    public Vector3 v3Pos;
    public Vector3 v3Scale;
    public Color color;
}
