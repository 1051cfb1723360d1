/*
 * A clickable rect that adds long-press detection on top of down, click, up and exit events. It
 * tracks one pointer at a time in fingerId, where -10 means none, and pointer down starts the
 * tracking. Update fires OnLongPress once the press has lasted interval seconds, then stops
 * tracking and sets isLongPress so the click that follows on release is swallowed. Up, exit and
 * disable end tracking. The DO methods fire events directly for input driven from code and leave
 * the long-press state alone.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace VELNOZO
{
    public class VELNOZOClicker : VELNOZORect,IPointerDownHandler, IPointerClickHandler, IPointerUpHandler, IPointerExitHandler
    {
        public OnDownHandler OnDownEvent = new OnDownHandler();
        public OnClickHandler OnClickEvent = new OnClickHandler();
        public OnEventHandler OnUpEvent = new OnEventHandler();
        public OnEventHandler OnExitEvent = new OnEventHandler();
        public UnityEvent OnLongPress = new UnityEvent();

        public float interval = 0.5f;
        /// <summary>
        /// -10 is the no-pointer marker used by every check in this class.
        /// </summary>
        private int fingerId = -10;

        bool isPressing = false;
        bool isLongPress = false;
        float last_time_press_down;

        void Update()
        {
            ProcessLongPress();
        }

        void ProcessLongPress()
        {
            // Fires at most once per press because the tracking fields are cleared right after;
            // timing uses scaled Time.time.
            if(isPressing && fingerId != -10)
            {
                if(Time.time - last_time_press_down >= interval)
                {
                    OnLongPress.Invoke();
                    isLongPress = true;
                    last_time_press_down = Time.time;
                    isPressing = false;
                    fingerId = -10;
                }
            }
        }


        public void OnPointerDown(PointerEventData eventData)
        {
            // Fires for every pointer, even while another one is being tracked.
            OnDownEvent.Invoke();

            // A second finger does not restart the first one's timer.
            if(fingerId != -10)
                return;

            isPressing = true;
            fingerId = eventData.pointerId;
            last_time_press_down = Time.time;

        }

        public void OnPointerClick(PointerEventData eventData)
        {
            // Swallows exactly one click after a long press.
            if(isLongPress)
            {
                isLongPress = false;
                return;
            }

            OnClickEvent.Invoke();
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            // OnUpEvent fires for every pointer, but only the tracked one ends the press.
            OnUpEvent.Invoke();
            if(eventData.pointerId != fingerId)
                return;

            isPressing = false;
            last_time_press_down = Time.time;
            fingerId = -10;
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            OnExitEvent.Invoke();
            // Leaving the item also drops the pending click suppression, even after the long
            // press has ended the tracking.
            isLongPress = false;
            if(eventData.pointerId != fingerId)
                return;

            isPressing = false;
            last_time_press_down = Time.time;
            fingerId = -10;
        }

        protected override void OnDisable()
        {
            base.OnDisable();
            // A disabled item gets no click, so none is left to swallow when it is enabled again.
            isLongPress = false;
    
            // Gives listeners a matching up event when the object is disabled mid-press.
            if(isPressing)
            {
                OnUpEvent.Invoke();
                isPressing = false;
                last_time_press_down = Time.time;
                fingerId = -10;
            }
        }

        public void DOPointerDown()
        {
            OnDownEvent.Invoke();
        }

        public void DOPointerClick()
        {
            OnClickEvent.Invoke();
        }

        public void DOPointerUp()
        {
            OnUpEvent.Invoke();
        }

        public void DOPointerExit()
        {
            OnExitEvent.Invoke();
        }
    }
}
