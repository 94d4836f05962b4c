/*
 * Reports pointer press and release on its object to settable callbacks. While pressed, it polls
 * every frame to report how far the mouse has moved since the press. The offset comes from
 * Input.mousePosition rather than from the event data, and the last value is handed to the release
 * callback before being cleared.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityDLL.GameLogic.Common;

public class EventBehavior : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public Action<PointerEventData> onPointerDownEvent;
    public Action<PointerEventData, Vector2> onPointerUpEvent;
    public Action<Vector2> onPointerDragEvent;

    private Vector3 startDragPos;
    private Vector2 dragSize;
    private bool isPress = false;

    public void OnPointerDown(PointerEventData eventData)
    {
        isPress = true;
        startDragPos = Input.mousePosition;
        if (onPointerDownEvent != null)
        {
            onPointerDownEvent(eventData);
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (onPointerUpEvent != null)
        {
            // dragSize is whatever Update last measured, so a release with no frame in between
            // reports zero.
            onPointerUpEvent(eventData, dragSize);
        }
        isPress = false;
        dragSize = Vector2.zero;
    }

    public void SetOnPointerDownEvent(Action<PointerEventData> callback)
    {
        onPointerDownEvent = callback;
    }

    public void SetOnPointerUpEvent(Action<PointerEventData, Vector2> callback)
    {
        onPointerUpEvent = callback;
    }

    public void SetOnPointerDragEvent(Action<Vector2> callback)
    {
        onPointerDragEvent = callback;
    }

    void Update()
    {
        if (isPress)
        {
            dragSize = Input.mousePosition - startDragPos;
            if (onPointerDragEvent != null)
            {
                onPointerDragEvent(dragSize);
            }
            // Polling also stops when InputState.GetTouchUp() reports true, leaving the last
            // offset for OnPointerUp.
            if (InputState.GetTouchUp())
            {
                isPress = false;
            }
        }
    }
}
