/*
 * Component-based timer that calls a delegate with stored arguments after a delay on the unscaled
 * clock, optionally repeating. The component stays disabled, so Update does not run, until
 * StartDelayCallback arms it. A new start replaces any pending callback.
 */
using UnityEngine;

namespace Common
{
    public class MonoWithCallback : MonoBehaviour
    {
        public delegate void DelayCallback(object[] o);

        private float mDuetime;
        private float mDuration;

        private DelayCallback mDelayCallback;
        private object[] mDelayArgs;
        private int mTimes;

        public bool HasDelayCallback
        {
            get { return mDelayCallback != null; }
        }

        protected virtual void Awake()
        {
            enabled = false;
        }

        /// <summary>
        /// times counts the firings at delay intervals. For example, delay 2 and times 3 started at
        /// time 10 fire near 12, 14 and 16, and the third firing clears the callback.
        /// </summary>
        public void StartDelayCallback(float delay, DelayCallback cb, int times, params object[] args)
        {
            mDuetime = Time.unscaledTime + delay;
            mDuration = delay;
            mDelayCallback = cb;
            mDelayArgs = args;
            mTimes = times;
            enabled = true;
        }
        
        public void StartDelayCallback(float delay, DelayCallback cb, params object[] args)
        {
            StartDelayCallback(delay, cb, 1, args);
        }

        public void StopDelayCallback()
        {
            if (mDelayCallback != null)
            {
                mDelayCallback = null;
                mDelayArgs = null;
            }

            enabled = false;
        }

        /// <summary>
        /// Fires any pending callback now and disables the timer, skipping the remaining repeats.
        /// </summary>
        public void CallDelayCallback()
        {
            enabled = false;
            _CallbackDelayCallback();
        }

        /// <summary>
        /// Clears the stored callback before invoking it, so the callback can arm a new delay
        /// without that new delay being wiped afterwards.
        /// </summary>
        public void _CallbackDelayCallback()
        {
            if (mDelayCallback != null)
            {
                var callback = mDelayCallback;
                var arg = mDelayArgs;
                mDelayCallback = null;
                mDelayArgs = null;
                callback(arg);
            }
        }

        protected virtual void Update()
        {
            if (Time.unscaledTime >= mDuetime)
            {
                mTimes--;
                if (mTimes <= 0)
                {
                    _CallbackDelayCallback();
                }
                else
                {
                    mDelayCallback(mDelayArgs);
                    // Repeat firings reschedule from the current time rather than the old due
                    // time, so a late frame pushes the later firings back.
                    mDuetime = Time.unscaledTime + mDuration;
                }
            }
        }
    }
}
