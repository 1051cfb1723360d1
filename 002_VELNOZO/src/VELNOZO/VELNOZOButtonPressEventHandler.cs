/*
 * Turns a held press into a repeating integer callback whose value grows the longer the press
 * lasts. OnPointerDown resets the timers and fires once at once with multiplier 1. Update then
 * counts unscaled time, waits press_delay_interval, and fires every event_interval seconds until
 * pointer up or exit. Every multi_interval seconds the multiplier becomes multiplier_count times
 * multiplier_factor, and the count rises by one at each step.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace VELNOZO
{
    /// <summary>
    /// Serializable so a listener that takes the multiplier can be wired in the Inspector.
    /// </summary>
    [System.Serializable]
    public class OnNumberHandler : UnityEvent<int> { }

    public class VELNOZOButtonPressEventHandler : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerExitHandler
    {
        public OnNumberHandler OnPressingCallback = new OnNumberHandler();

        private float start_press_time = 0.0f;
        private float start_multiplier_time = 0.0f;
        private int multiplier = 1;
        private int multiplier_count = 1;
        private float press_delay = 0.0f;

        public float event_interval = 0.1f;
        public float multi_interval = 1.0f;
        public float press_delay_interval = 0.0f;
        public int multiplier_factor = 10;

        /// <summary>
        /// Set by a press and cleared by up or exit; Update does nothing while it is false.
        /// </summary>
        private bool is_updating;

        private void Reset()
        {
            start_press_time = 0;
            start_multiplier_time = 0;
            multiplier = 1;
            multiplier_count = 1;
            press_delay = 0;
        }

        public virtual void OnPointerDown(PointerEventData eventData)
        {
            Reset();
            is_updating = true;
            this.OnPressingCallback.Invoke(this.multiplier);
        }

        public virtual void OnPointerUp(PointerEventData eventData)
        {
            is_updating = false;
        }

        public virtual void OnPointerExit(PointerEventData eventData)
        {
            is_updating = false;
        }

        private void Update()
        {
            if (!is_updating) return;
            // Unscaled time keeps the repeat running while Time.timeScale is zero.
            press_delay += Time.unscaledDeltaTime;
            if (this.press_delay < this.press_delay_interval) return;

            this.ProcessPressing();
        }

        private void ProcessPressing()
        {
            this.start_press_time += Time.unscaledDeltaTime;

            // Any time past event_interval is dropped when the timer resets, so the real period is
            // slightly longer than event_interval.
            if (this.start_press_time > this.event_interval)
            {
                // 调用代理
                this.OnPressingCallback.Invoke(this.multiplier);
                this.start_press_time = 0;
            }

            this.start_multiplier_time += Time.unscaledDeltaTime;

            if (this.start_multiplier_time > this.multi_interval)
            {
                // With factor 10 the values run 1, then 10, 20, 30 after each further
                // multi_interval.
                this.multiplier = (this.multiplier_count++) * this.multiplier_factor;
                this.start_multiplier_time = 0;
            }
        }
    }

}
