/*
 * Runs repeating callback timers from one MonoBehaviour's Update. StartTimer appends an entry and
 * returns its id. Each frame, every entry counts down and fires when its delay elapses. Entries
 * that finish or are stopped become null slots that a later Update removes, which keeps indices
 * stable while callbacks run.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Common
{
    public class TimerComponent : MonoBehaviour
    {
        public delegate void TimeDelegate(uint id, float updatetime, uint count);

        public class TimerEntry
        {
            public uint mId;
            public float mDelay;
            public uint mCount;
            public TimeDelegate mCallback;
            private float mPasstime;

            /// <summary>
            /// The countdown starts at the full delay, so the first call comes one delay after
            /// start, not at once.
            /// </summary>
            public TimerEntry(uint id, TimeDelegate callback, float delay, uint count = uint.MaxValue)
            {
                mId = id;
                mCallback = callback;
                mDelay = delay;
                mPasstime = mDelay;
                mCount = count < uint.MaxValue ? count : uint.MaxValue;
            }

            public bool OnUpdate()
            {
                mPasstime -= Time.deltaTime;
                if (mPasstime <= 0)
                {
                    mPasstime = mDelay;
                    // The callback gets the count before it drops. StartTimer(0.5f, 3, cb) calls
                    // cb with 3, 2 and 1, about half a second apart, then reports finished.
                    mCallback(mId, Time.time, mCount--);
                }
                return mCount == 0;
            }
        }

        private readonly List<TimerEntry> mRunningTimers = new List<TimerEntry>();
        private uint mTimerGUID;
        private bool mMarkRemoved = false;

        void Update()
        {
            if (mMarkRemoved)
            {
                mMarkRemoved = false;
                CommonHelper.RemoveNull(mRunningTimers);
            }
            // The count is read once, so timers started from a callback first tick on the next
            // frame.
            var runtimerCount = mRunningTimers.Count;
            for (var i = 0; i < runtimerCount; i++)
            {
                var timerEntry = mRunningTimers[i];
                if (timerEntry != null)
                {
                    if (timerEntry.OnUpdate())
                    {
                        mRunningTimers[i] = null;
                        mMarkRemoved = true;
                    }
                }
                else
                {
                    mMarkRemoved = true;
                }
            }
        }

        public uint StartTimer(float interval, uint count, TimeDelegate callback)
        {
            var id = ++mTimerGUID;
            // A count of zero means repeat, taken as uint.MaxValue calls.
            if (count == 0) count = uint.MaxValue;
            var t = new TimerEntry(id, callback, interval, count);
            mRunningTimers.Add(t);
            return id;
        }

        /// <summary>
        /// Does nothing for an unknown id. The slot is nulled without setting the flag. The next
        /// Update meets the null and sets the flag, and the frame after that compacts the list.
        /// </summary>
        public void StopTimer(uint id)
        {
            var runtimerCount = mRunningTimers.Count;
            for (var i = 0; i < runtimerCount; i++)
            {
                var timerEntry = mRunningTimers[i];
                if (timerEntry != null && timerEntry.mId == id)
                {
                    mRunningTimers[i] = null;
                    return;
                }
            }
        }

        public void StopAllTimers()
        {
            // Slots are only nulled, so this is safe from inside a callback. Update compacts later.
            for (var i = 0; i < mRunningTimers.Count; i++)
            {
                mRunningTimers[i] = null;
            }
            mMarkRemoved = true;
        }
    }
}
