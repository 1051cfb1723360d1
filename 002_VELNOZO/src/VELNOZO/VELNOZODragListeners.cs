/*
 * Acts as a base for drag handling. Begin-drag sets IsDragged, which none of these handlers clear,
 * and the drag and end-drag handlers are empty virtual methods for subclasses to override.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace VELNOZO
{
    public class VELNOZODragListeners : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        #region 处理事件用接口
        //开始拖拽事件处理
        public UnityAction<PointerEventData> OnBeginDragAction = null;
        //拖拽事件处理
        public UnityAction<PointerEventData> OnDragAction = null;
        //拖拽完成事件处理
        public UnityAction<PointerEventData> OnEndDragAction = null;
        #endregion

        protected bool IsDragged;

        public virtual void OnBeginDrag(PointerEventData eventData)
        {
            IsDragged = true;
        }

        public virtual void OnDrag(PointerEventData eventData)
        {
        }

        public virtual void OnEndDrag(PointerEventData eventData)
        {
        }
    }
}
