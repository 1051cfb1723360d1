/*
 * Forwards Unity pointer-down and pointer-up callbacks on this object to whoever subscribed to its
 * two events, passing the raw PointerEventData along; when no handler is attached the callback is
 * simply ignored.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace VELNOZO
{
    public class PointerEvenDisapather : MonoBehaviour,IPointerUpHandler,IPointerDownHandler
    {
        public event VELNOZOPointerEvenDisapather.OnPointerUpEven onPointerUpEven;
        public event VELNOZOPointerEvenDisapather.OnPointerDownEven onPointerDownEven;

        public void OnPointerUp(PointerEventData eventData)
        {
            if (onPointerUpEven != null)
                onPointerUpEven.Invoke(eventData);
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            if (onPointerDownEven != null)
                onPointerDownEven.Invoke(eventData);
        }
    }
}
