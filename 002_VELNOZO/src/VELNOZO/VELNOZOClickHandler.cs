/*
 * Declares three parameterless serializable UnityEvent types and a component that forwards pointer
 * down, click, up and exit straight to matching events, with no filtering or state. Up and exit
 * share the OnEventHandler type.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace VELNOZO
{
    /// <summary>
    /// Serializable so listeners can be assigned in the Inspector.
    /// </summary>
    [System.Serializable]
    public class OnDownHandler : UnityEvent
    {

    }

    [System.Serializable]
    public class OnClickHandler : UnityEvent
    {

    }

    [System.Serializable]
    public class OnEventHandler : UnityEvent
    {

    }

    public class VELNOZOClickHandler : MonoBehaviour, IPointerDownHandler, IPointerClickHandler, IPointerUpHandler, IPointerExitHandler
    {
        public OnDownHandler OnDownEvent = new OnDownHandler();
        public OnClickHandler OnClickEvent = new OnClickHandler();
        public OnEventHandler OnUpEvent = new OnEventHandler();
        public OnEventHandler OnExitEvent = new OnEventHandler();

        public void OnPointerDown(PointerEventData eventData)
        {
            OnDownEvent.Invoke();
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            OnClickEvent.Invoke();
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            OnUpEvent.Invoke();
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            OnExitEvent.Invoke();
        }
    }
}
