/*
 * Relays Unity pointer down, up and click callbacks to three private events. Each event is called
 * only when it has at least one handler; otherwise the callback is ignored. Because the events are
 * private, handlers can only be added from inside this class.
 */
using VELNOZO;
using UnityEngine;
using UnityEngine.EventSystems;

namespace VELNOZO
{
    public class VELNOZOPointerEvenDisapather : MonoBehaviour, CSGUIIPointerClickEvent
    {
        /// <summary>
        /// 点击事件代理
        /// </summary>
        public delegate void OnPointerClickHandler(PointerEventData eventData);

        /// <summary>
        /// 鼠标按下事件代理
        /// </summary>
        public delegate void OnPointerDownEven(PointerEventData eventData);

        /// <summary>
        /// 鼠标抬起事件代理
        /// </summary>
        public delegate void OnPointerUpEven(PointerEventData eventData);

        /// <summary>
        /// 单击事件
        /// </summary>
        private event OnPointerClickHandler onPointerClickEvent;

        /// <summary>
        /// 鼠标抬起事件
        /// </summary>
        private event OnPointerUpEven onPointerUpEven;

        /// <summary>
        /// 鼠标按下事件
        /// </summary>
        private event OnPointerDownEven onPointerDownEven;

        /// <summary>
        /// 鼠标抬起回调
        /// </summary>
        public void OnPointerUp(PointerEventData eventData)
        {
            // The null check is needed because invoking an event with no handlers throws
            // NullReferenceException.
            if (onPointerUpEven != null)
            {
                onPointerUpEven(eventData);
            }
        }

        /// <summary>
        /// 鼠标按下回调
        /// </summary>
        public void OnPointerDown(PointerEventData eventData)
        {
            if (onPointerDownEven != null)
            {
                onPointerDownEven(eventData);
            }

        }

        /// <summary>
        /// 单击事件回调
        /// </summary>
        public void OnPointerClick(PointerEventData eventData)
        {
            if (onPointerClickEvent != null)
            {
                onPointerClickEvent(eventData);
            }
        }
    }
}
