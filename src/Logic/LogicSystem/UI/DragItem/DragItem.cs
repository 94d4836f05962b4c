/*
 * One card of a three-slot carousel. It forwards its pointer events to the owning DragPanel,
 * follows drags by blending between its own slot and a neighbouring slot, and after release
 * animates itself into that slot. selfDir holds its current slot, while leftDir and rightDir hold
 * the slots it moves into for negative and positive values. DragPanel.GetLR refills those after
 * each move. While release is set, input is ignored.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using LuaInterface;

public class DragItem : MonoBehaviour
{
    [HideInInspector]
    public DragPanel panel;
    private EventBehavior eventBehavior;

    public DirectionNode selfDir = new DirectionNode();
    public DirectionNode leftDir = new DirectionNode();
    public DirectionNode rightDir = new DirectionNode();

    private float speed = 2;
    private float curValue;

    //释放滑屏
    private bool release;

    private Image[] imgs;

    void Awake()
    {
        imgs = GetComponentsInChildren<Image>();

        // The starting position becomes the slot position, since DragPanel sets only direction,
        // scale and colour on selfDir.
        selfDir.v3Pos = transform.position;
        eventBehavior = GetComponent<EventBehavior>();
        eventBehavior.SetOnPointerDownEvent((eventData) =>
        {
            if (!release)
                panel.OnPointerDown();
        });
        eventBehavior.SetOnPointerUpEvent((eventData, size) =>
        {
            if (!release)
            {
                // A tap on a side card becomes a 6 px swipe toward the centre: the Left card gets
                // +6, which DragPanel treats as a swipe and GetSelfOnRelease turns into Center.
                // Only taps on the centre card stay under 5 px.
                if (selfDir.direction != EDirection.Center && Mathf.Abs(size.x) < 5)
                {
                    switch (selfDir.direction)
                    {
                        case EDirection.Left:
                            size.x = 6;
                            break;
                        case EDirection.Center:
                            break;
                        case EDirection.Right:
                            size.x = -6;
                            break;
                    }
                }
                panel.OnPointerUp(size, this);
            }
        });
        eventBehavior.SetOnPointerDragEvent((size) =>
        {
            if (!release)
                panel.OnPointerDrag(size);
        });
    }

    void Update()
    {
        if (release)
        {
            // curValue grows away from zero at speed units per second, so starting from 0.01 it
            // reaches 1 in about half a second.
            curValue += Time.deltaTime * speed * (curValue > 0 ? 1 : -1);
            Move(curValue);
            if (Mathf.Abs(curValue) >= 1)
            {
                // The slot position is taken from where the card ended rather than from the
                // panel's table.
                panel.GetSelfOnRelease(selfDir, curValue);
                selfDir.v3Pos = transform.position;
                curValue = 0;
                release = false;

                panel.GetLR(this);

                panel.release = false;
                ToString();
                // Only the card that is now in the centre reports the end of the drag.
                if (selfDir.direction == EDirection.Center)
                {
                    panel.OnEndDrag(this);
                }
            }
        }
    }

    public void Move(float value)
    {
        curValue = value;
        // Positive values head toward rightDir and negative ones toward leftDir, with the
        // magnitude as the blend: 0.3 means 30% of the way.
        transform.position = Vector3.Lerp(selfDir.v3Pos, value > 0 ? rightDir.v3Pos : leftDir.v3Pos, Mathf.Abs(value));
        transform.localScale = Vector3.Lerp(selfDir.v3Scale, value > 0 ? rightDir.v3Scale : leftDir.v3Scale, Mathf.Abs(value));
        SetColor(Color.Lerp(selfDir.color, value > 0 ? rightDir.color : leftDir.color, Mathf.Abs(value)));
        UpdateDepth();
    }

    public void Release(int dir)
    {
        // With a value of zero, Update would always count downward, so the value is seeded with
        // the sign of dir.
        if (curValue == 0)
            curValue = 0.01f * dir;
        release = true;
        panel.release = true;
    }

    /// <summary>
    /// Reorders the parent so the card moving into the centre draws on top. When going negative, a
    /// rightDir of Left means this is the Right card heading to Center, and it moves last; a
    /// rightDir of Center means the Left card is wrapping to Right, and it moves first.
    /// </summary>
    public void UpdateDepth()
    {
        if (curValue < 0)
        {
            if (rightDir.direction == EDirection.Left)
            {
                transform.parent.SetAsLastSibling();
            }
            else if (rightDir.direction == EDirection.Center)
            {
                transform.parent.SetAsFirstSibling();
            }
        }
        else if (curValue > 0)
        {
            if (leftDir.direction == EDirection.Right)
            {
                transform.parent.SetAsLastSibling();
            }
            else if (leftDir.direction == EDirection.Center)
            {
                transform.parent.SetAsFirstSibling();
            }
        }
    }

    public void SetColor(Color color)
    {
        // The image on the card's own object keeps its colour.
        Array.ForEach(imgs, (img) =>
        {
            if (img.gameObject != this.gameObject)
                img.color = color;
        });
    }

    public override string ToString()
    {
        return gameObject.name;
    }
}
