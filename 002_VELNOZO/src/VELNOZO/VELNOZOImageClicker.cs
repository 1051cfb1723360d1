/*
 * Image that turns raw pointer input into serialized UnityEvents for down, click, up, enter and
 * exit, and plays a sound on each click. A press also starts a hold timer: if neither pointer up
 * nor pointer exit arrives within outDownTime seconds, OnDownOutEvent fires. The mClickDown flag
 * and StopAllCoroutines keep at most one timer running at a time.
 */
using System.Collections;
using GameCore;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace VELNOZO
{
    public class VELNOZOImageClicker : Image, IPointerDownHandler, IPointerClickHandler, IPointerUpHandler, IPointerExitHandler, IPointerEnterHandler
    {
        //声音ID
        [SerializeField]
        public int m_SoundID = 100;

        [System.Serializable]
        public class OnDownHandler : UnityEngine.Events.UnityEvent { }

        public OnDownHandler OnDownEvent = new OnDownHandler();

        [System.Serializable]
        public class OnClickHandler : UnityEngine.Events.UnityEvent { }

        public OnClickHandler OnClickEvent = new OnClickHandler();

        [System.Serializable]
        public class OnEventHandler : UnityEngine.Events.UnityEvent { }

        public OnEventHandler OnUpEvent = new OnEventHandler();

        public OnEventHandler OnExitEvent = new OnEventHandler();

        public OnEventHandler OnEnterEvent = new OnEventHandler();

        public OnEventHandler OnDownOutEvent = new OnEventHandler();
        /// <summary>
        /// Hold time in seconds before OnDownOutEvent fires, 30 by default.
        /// </summary>
        public float outDownTime = 30;
        /// <summary>
        /// Set by pointer down, cleared by pointer up or exit; stops a repeated down from
        /// restarting the timer.
        /// </summary>
        private bool mClickDown;

        public void OnPointerDown(PointerEventData eventData)
        {
            // Raised on every press, even when the timer is already running.
            OnDownEvent.Invoke();
            if (!mClickDown)
            {
                mClickDown = true;
                // Also stops any other coroutine running on this component.
                StopAllCoroutines();
                StartCoroutine(OutTimeDown());
            }
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            OnClickEvent.Invoke();
            AudioMixerManager.Instance.Play(m_SoundID);
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            mClickDown = false;
            // Cancels the pending timeout, so a press held for less than outDownTime never fires
            // OnDownOutEvent.
            StopAllCoroutines();
            OnUpEvent.Invoke();
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            mClickDown = false;
            // Leaving the image counts as a release, so dragging off cancels the hold timer.
            StopAllCoroutines();
            OnExitEvent.Invoke();
        }

        public void OnPointerEnter(PointerEventData eventData)
        {
            OnEnterEvent.Invoke();
        }

        IEnumerator OutTimeDown()
        {
            yield return new WaitForSeconds(outDownTime);
            OnDownOutEvent.Invoke();
        }
    }
}
