/*
 * Drives a LerpData over time: SetData arms a run with duration, optional delay and finish
 * callback, and each Update(deltaTime) counts down the delay, advances elapsed time and feeds
 * elapsed/duration to the inner blend. Stop and Reset end a run early, and Copy takes another
 * instance's run state.
 */
using DG.Tweening;
using System;
namespace Common
{
    public class LerpDataEx<T>
    {

        LerpData<T> m_RawData;
        private float m_Time;
        private float m_Duration;
        private bool m_Active;
        private float m_delayTime;
        private Action m_onFinish;
        private bool m_delayCallFinish = false;
        public T DstValue
        {
            get { return m_RawData.DstValue; }
            set
            {
                m_RawData.DstValue = value;
            }
        }
        public T SrcValue
        {
            get { return m_RawData.SrcValue; }
            set
            {
                m_RawData.SrcValue = value;
            }
        }
        public LerpDataEx(T src,T dst,LerpData<T>.LerpCombine lerpFunc)
        {
            m_RawData = new LerpData<T>(src, dst, lerpFunc);
            m_Time = 1;
            m_Duration = 1;
            m_Active = false;
        }
        public bool Active
        {
            get
            {
                return m_Active;
            }
        }
        public T Value
        {
            get
            {
                return m_RawData.value;
            }
        }
        /// <summary>
        /// With complete, the callback is detached and the run marked inactive before it fires, so
        /// a callback that calls SetData starts a fresh run that the early return leaves alone.
        /// Otherwise the value snaps to the end value, also when complete is false, and any
        /// callback is dropped unfired.
        /// </summary>
        public void Stop(bool complete)
        {
            if (complete)
            {
                Action temp = m_onFinish;
                m_onFinish = null;
                m_Active = false;
                temp?.Invoke();
                if (m_Active)
                    return;
            }
            m_RawData.Update(1);
            m_onFinish = null;
            m_Active = false;
        }
        /// <summary>
        /// Pins start, end and current value to one value and drops the callback, so Value reads it
        /// at once without an Update.
        /// </summary>
        public void Reset(T value)
        {
            m_RawData.SrcValue = value;
            m_RawData.DstValue = value;
            m_RawData.value = value;
            m_onFinish = null;
            m_Active = false;
        }
        public void SetData(float duration, T src, T dst, Ease ease,float delay=0 , Action onFinish=null)
        {
            m_Time = 0;
            m_delayTime = delay;
            m_Active = true;
            m_Duration = duration;
            m_onFinish = onFinish;
            m_delayCallFinish = false;
            m_RawData.SetData(src, dst, ease,delay);
        }
        public void Copy(LerpDataEx<T> data)
        {
            m_Active = data.m_Active;
            m_delayTime = data.m_delayTime;
            m_Time = data.m_Time;
            m_onFinish = null;
            m_delayCallFinish = false;
            // The other instance's callback is not carried over.
            m_RawData.SetData(data.m_RawData.SrcValue, data.m_RawData.DstValue, data.m_RawData.LerpEase,data.m_delayTime);
        }
        public bool Update(float deltaTime)
        {
            if (m_Active)
            {
                // The delay counts down every tick; progress starts only on the tick that takes it
                // below zero, and that tick adds its full deltaTime to elapsed time. Example:
                // delay 0.2, duration 0.5, ticks of 0.1 give delay 0.1, then 0.0 (still waiting),
                // then -0.1 with elapsed 0.1 and progress 0.2.
                m_delayTime -= deltaTime;
                if (m_delayTime < 0)
                {
                    m_Time += deltaTime;
                    if (m_Time < m_Duration)
                    {
                        m_RawData.Update(m_Time / m_Duration);
                    }
                    else
                    {
                        m_RawData.Update(1);
                        // Finishing takes two ticks past the end: the first only sets the end
                        // value and returns true, the next marks the run inactive, fires the
                        // callback and returns false.
                        if (m_delayCallFinish)
                        {
                            m_Active = false;
                            if (m_onFinish != null)
                            {
                                Action temp = m_onFinish;
                                m_onFinish = null;
                                temp();
                            }
                            return false;
                        }
                        m_delayCallFinish = true;
                    }
                    return true;
                }
                else return false;
            }
            return false;
        }
    }
}
