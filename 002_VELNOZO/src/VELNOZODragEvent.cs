/*
 * Forwards Unity drag events to callbacks registered by Init, tagging each with an index so one
 * handler can serve many objects. Each event's pointer position goes out either as raw screen
 * coordinates or, when isUIPos is set, as a local point in this object's RectTransform. The drag
 * callback also receives Time.deltaTime. Callbacks left null are skipped.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

public class VELNOZODragEvent : MonoBehaviour, IBeginDragHandler, IEndDragHandler, IDragHandler
{
    //true为UIPos  false为ScreenPos
    public bool isUIPos = false;

    int m_Index;

    Action<int, Vector2> m_BeginDragDelegate;
    Action<int, Vector2, float> m_DragDelegate;
    Action<int, Vector2> m_EndDragDelegate;

    /// <summary>
    /// Calling Init again replaces all three callbacks and the index; passing null disables that
    /// event.
    /// </summary>
    public void Init(int index, Action<int, Vector2> beginDragDelegate, Action<int, Vector2> endDragDelegate, Action<int, Vector2, float> dragDelegate)
    {
        this.m_Index = index;
        this.m_BeginDragDelegate = beginDragDelegate;
        this.m_EndDragDelegate = endDragDelegate;
        this.m_DragDelegate = dragDelegate;
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        var pos = isUIPos ? Screen2UI(eventData.position) : eventData.position;
        m_BeginDragDelegate?.Invoke(m_Index, pos);
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        var pos = isUIPos ? Screen2UI(eventData.position) : eventData.position;
        m_EndDragDelegate?.Invoke(m_Index, pos);
    }

    public void OnDrag(PointerEventData eventData)
    {
        var pos = isUIPos ? Screen2UI(eventData.position) : eventData.position;
        m_DragDelegate?.Invoke(m_Index, pos, Time.deltaTime);
    }

    private Vector2 Screen2UI(Vector2 screenPos)
    {
        var localPos = Vector2.zero;
        RectTransform tipsTransform = transform.GetComponent<RectTransform>();
        Canvas canvas = transform.GetComponentInParent<Canvas>();
        // The result is relative to this RectTransform's pivot. A Canvas must exist above this
        // object, because its worldCamera is read for the conversion.
        RectTransformUtility.ScreenPointToLocalPointInRectangle(tipsTransform, screenPos, canvas.worldCamera, out localPos);
        return localPos;
    }
}
