/*
 * A widget that forwards Unity's begin-drag, drag and end-drag events to three callbacks, passing
 * its m_Index and the pointer's screen position. Init sets the index and assigns only the
 * callbacks that are non-null, leaving earlier ones in place. Each Set method replaces one
 * callback outright, and passing null stops forwarding for that event.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace VELNOZO
{
    public class VELNOZODragItemBase : VELNOZOWidgetBase, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        public int m_Index { get; set; }

        /// <summary>
        /// 开始拖拽 回调
        /// </summary>
        public Action<int, Vector3> m_BeginDragDelegate { get; protected set; }
        /// <summary>
        /// 拖拽中回调
        /// </summary>
        public Action<int, Vector3> m_DragDelegate { get; protected set; }
        /// <summary>
        ///  拖拽结束
        /// </summary>
        public Action<int, Vector3> m_EndDragDelegate { get; protected set; }

        public void OnBeginDrag(PointerEventData eventData)
        {
            if (m_BeginDragDelegate != null)
            {
                // eventData.position is a Vector2 in screen pixels; as a Vector3 its z is 0.
                m_BeginDragDelegate(m_Index, eventData.position);
            }
        }

        public void OnDrag(PointerEventData eventData)
        {
            if (m_DragDelegate != null)
            {
                m_DragDelegate(m_Index, eventData.position);
            }
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            if (m_EndDragDelegate != null)
            {
                m_EndDragDelegate(m_Index, eventData.position);
            }
        }

        public void Init(int index, Action<int, Vector3> beginEvent, Action<int, Vector3> dragEvent, Action<int, Vector3> endEvent)
        {
            m_Index = index;

            if (beginEvent != null)
            {
                m_BeginDragDelegate = beginEvent;
            }
            if (dragEvent != null)
            {
                m_DragDelegate = dragEvent;
            }
            if (endEvent != null)
            {
                m_EndDragDelegate = endEvent;
            }
        }

        public void SetBeginDragEvent(Action<int, Vector3> e)
        {
            m_BeginDragDelegate = e;
        }

        public void SetDragEvent(Action<int, Vector3> e)
        {
            m_DragDelegate = e;
        }

        public void SetEndDragEvent(Action<int, Vector3> e)
        {
            m_EndDragDelegate = e;
        }

    }
}
