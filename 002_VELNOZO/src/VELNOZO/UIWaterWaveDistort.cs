/*
 * Drives a distortion material on a UI Image. Each frame it samples several AnimationCurves at one
 * timeline position and writes the results into shader properties. Each state is a time window on
 * that shared timeline, taken from stateTimeRange. Play queues states, and AnimationStateInfo
 * tracks progress inside one window, either looping or stopping at its end. Update advances the
 * current state and hands over to the next one, either at once or when the current one completes.
 * If a waiting state has a blend time, Update instead blends the curve values from the current
 * position to the end of the current window.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.Events;

namespace VELNOZO
{
    /// <summary>
    /// Tracks progress inside one window: time runs from 0 to duration, and Value maps it back onto
    /// the shared curve timeline by adding startTime.
    /// </summary>
    public class AnimationStateInfo
    {
        public float Value { get { return time + startTime; } }
        public float time;
        public float startTime;
        public float endTime;
        public float duration;


        public bool loop;
        public bool waitPreState;
        public float deltaTime;

        public float lerpTime;
        public bool lerpMode;
        public UnityAction onComplete;

        /// <summary>
        /// Set only when a non-looping state reaches its end, so update keeps returning true on
        /// every later call.
        /// </summary>
        bool complete = false;
        public float startLerpTime;

        /// <summary>
        /// Runs the callback at most once and then clears it, so a looping state does not fire it
        /// again on each wrap.
        /// </summary>
        public void InvokeComplete()
        {
            if (onComplete != null)
            {
                onComplete();
                onComplete = null;
            }
        }

        /// <summary>
        /// Returns true on the call that reaches the window end. The overshoot past the end is kept
        /// in deltaTime so a following state can start from it. For example, with duration 2, time
        /// 1.9 and a step of 0.3, time becomes 2.2 and the overshoot is 0.2. A looping state then
        /// wraps to 0.2, while a non-looping one clamps to 2.
        /// </summary>
        public bool update(float deltaTime)
        {
            this.time += deltaTime;
            if (this.time >= duration)
            {
                InvokeComplete();
                this.deltaTime = this.time - duration;
                if (loop)
                {
                    this.time -= duration;

                }
                else
                {
                    complete = true;
                    this.time = this.duration;
                }
                return true;
            }
            return complete;
        }

    }

    /// <summary>
    /// UGUI流动效果
    /// </summary>
    public class UIWaterWaveDistort : MonoBehaviour
    {
        /// <summary>
        /// 动画状态时间节点
        /// </summary>
        public List<Vector2> stateTimeRange = new List<Vector2>();

        /// <summary>
        /// 扭曲幅度X
        /// </summary>
        public AnimationCurve xAmCurve;

        /// <summary>
        /// 扭曲幅度Y
        /// </summary>
        public AnimationCurve yAmCurve;

        /// <summary>
        /// 扭曲速度X
        /// </summary>
        public AnimationCurve xSpeedCurve;

        /// <summary>
        /// 扭曲速度Y
        /// </summary>
        public AnimationCurve ySpeedCurve;

        /// <summary>
        /// 图片透明度
        /// </summary>
        public AnimationCurve alphaCurve;

        /// <summary>
        /// 流动速度
        /// </summary>
        public AnimationCurve uOffsetCurve;
        public AnimationCurve vOffsetCurve;

        public string vecKey = "_HeatTime";
        public string vec2Key = "_uvOffset";
        public string floatKey = "_Alpha";
        public string floatTimeKey = "_TimeCount";

        /// <summary>
        /// Serves as the running blend clock in UpdateLerp and is reset to 0 by GetNextState. The
        /// blend length comes from the next state's own lerpTime.
        /// </summary>
        public float lerpTime = 0.5f;

        Vector4 m_vecValue = Vector4.zero;
        Vector4 m_vecOffsetValue = Vector4.zero;

        /// <summary>
        /// Holds states waiting behind m_NextState. m_CurState is playing, and m_NextState is the
        /// state it will hand over to.
        /// </summary>
        Queue<AnimationStateInfo> m_StateQueue = new Queue<AnimationStateInfo>();
        Image m_Image;
        Material m_MaterialInstance;
        float timer;


        AnimationStateInfo m_CurState;
        AnimationStateInfo m_NextState;

        bool lerpMode;
        float lerpStartTime;
        float lerpEndTime;

        /// <summary>
        /// An index outside stateTimeRange only logs an error. With nothing playing, the new state
        /// becomes current at once. Otherwise it is queued, and it is promoted straight to
        /// m_NextState when no next state is pending.
        /// </summary>
        public void Play(int state, bool loop, bool waitPreState, float lerpTime, UnityAction onComplete)
        {
            if (state >= 0 && state < stateTimeRange.Count)
            {
                Vector2 timeRange = stateTimeRange[state];
                AnimationStateInfo info = new AnimationStateInfo();
                info.duration = timeRange.y - timeRange.x;
                info.startTime = timeRange.x;
                info.endTime = timeRange.y;
                info.waitPreState = waitPreState;
                info.loop = loop;
                info.lerpTime = lerpTime;
                info.onComplete = onComplete;
                if (null == m_CurState)
                {
                    m_CurState = info;
                }
                else
                {
                    m_StateQueue.Enqueue(info);
                    if (null == m_NextState)
                    {
                        GetNextState();
                    }
                }
            }
            else
            {
                Debug.LogError("不存在时间区间");
            }
        }

        /// <summary>
        /// Disables the component when there is no Image. Otherwise it gives the Image a material
        /// copy owned by this component, replacing any earlier copy if the Image's material has
        /// been swapped since. The property writes in Update then go to that copy.
        /// </summary>
        void Init()
        {
            m_Image = GetComponent<Image>();
            if (m_Image == null)
            {
                enabled = false;
            }
            else if (m_MaterialInstance == null || m_Image.material != m_MaterialInstance)
            {
                if (m_MaterialInstance != null)
                {
                    Destroy(m_MaterialInstance);
                }
                m_MaterialInstance = new Material(m_Image.material);
                m_Image.material = m_MaterialInstance;
            }
            timer = 0;
        }

        /// <summary>
        /// The copy made in Init is created at runtime, so it is destroyed here along with the
        /// component.
        /// </summary>
        private void OnDestroy()
        {
            if (m_MaterialInstance != null)
            {
                Destroy(m_MaterialInstance);
                m_MaterialInstance = null;
            }
        }

        private void Awake()
        {
            Init();
        }


        private void OnEnable()
        {
            timer = 0;
        }

        /// <summary>
        /// Blends each curve between its value at lerpStartTime and its value at lerpEndTime. The
        /// blend fraction is the elapsed time over the next state's lerpTime, so 0.2 s into a 0.5 s
        /// blend gives 0.4. Once the fraction passes 1, the current state completes, the next one
        /// takes over, and GetNextState may start another blend from the queue.
        /// </summary>
        void UpdateLerp()
        {
            lerpTime += Time.deltaTime;
            float lerp = lerpTime / m_NextState.lerpTime;
            if (lerp > 1.0f)
            {
                lerp = 1.0f;
                lerpMode = false;
                m_CurState.InvokeComplete();
                m_CurState = m_NextState;
                GetNextState();
            }

            m_vecValue.z = Mathf.Lerp(xAmCurve.Evaluate(lerpStartTime), xAmCurve.Evaluate(lerpEndTime), lerp);			//推移幅度w
            m_vecValue.w = Mathf.Lerp(yAmCurve.Evaluate(lerpStartTime), yAmCurve.Evaluate(lerpEndTime), lerp);			//推移幅度h
            m_vecValue.x = Mathf.Lerp(xSpeedCurve.Evaluate(lerpStartTime), xSpeedCurve.Evaluate(lerpEndTime), lerp);	//推移速度w
            m_vecValue.y = Mathf.Lerp(ySpeedCurve.Evaluate(lerpStartTime), ySpeedCurve.Evaluate(lerpEndTime), lerp);	//推移速度h

            m_vecOffsetValue.x = Mathf.Lerp(uOffsetCurve.Evaluate(lerpStartTime), uOffsetCurve.Evaluate(lerpEndTime), lerp);  //流动化速度
            m_vecOffsetValue.y = Mathf.Lerp(vOffsetCurve.Evaluate(lerpStartTime), vOffsetCurve.Evaluate(lerpEndTime), lerp);

            float alpha = Mathf.Lerp(alphaCurve.Evaluate(lerpStartTime), alphaCurve.Evaluate(lerpEndTime), lerp);

            m_Image.material.SetVector(vecKey, m_vecValue);
            m_Image.material.SetVector(vec2Key, m_vecOffsetValue);
            m_Image.material.SetFloat(floatKey, alpha);
            // The time property moves on from the blend start by the elapsed blend time rather
            // than being blended like the curves.
            m_Image.material.SetFloat(floatTimeKey, lerpStartTime + lerpTime);
        }

        /// <summary>
        /// Pulls the queue head into m_NextState. A waiting state with a positive lerp time turns
        /// on blend mode, from the current timeline position to the end of the current window. An
        /// empty queue clears m_NextState.
        /// </summary>
        void GetNextState()
        {
            if (m_StateQueue.Count > 0)
            {
                m_NextState = m_StateQueue.Dequeue();
                if (m_NextState.waitPreState && m_NextState.lerpTime > 0)
                {
                    lerpMode = true;
                    lerpTime = 0;
                    lerpStartTime = timer;
                    lerpEndTime = m_CurState.endTime;
                }
                else
                {
                    lerpMode = false;
                    lerpTime = 0;
                }
            }
            else
            {
                lerpMode = false;
                lerpTime = 0;
                m_NextState = null;
            }
        }

        // Update is called once per frame
        void Update()
        {
            // Init runs again here when Awake found no Image, and it disables the component if
            // there is still none.
            if (m_Image == null)
            {
                Init();
            }

            if (null == m_CurState)
            {
                return;
            }
            // While blending, the current state's own clock is not advanced; UpdateLerp alone
            // drives the material.
            if (lerpMode)
            {
                UpdateLerp();
                return;
            }

            bool complete = m_CurState.update(Time.deltaTime);
            timer = m_CurState.Value;

            if (m_NextState != null)
            {
                // A waiting state with a blend time never reaches this branch, because lerpMode
                // sent the frame to UpdateLerp. Here the next state takes over only on the
                // completing frame and is advanced by the current state's overshoot, so no time is
                // lost.
                if (m_NextState.waitPreState)
                {
                    float deltaTime = m_CurState.deltaTime;
                    if (complete)
                    {
                        m_CurState = m_NextState;
                        GetNextState();
                        m_CurState.update(deltaTime);
                        timer = m_CurState.Value;
                    }
                }
                else
                {
                    // A non-waiting next state takes over on the first frame after it is queued,
                    // without waiting for the current window to end.
                    float deltaTime = m_CurState.deltaTime;
                    m_CurState = m_NextState;
                    GetNextState();
                    m_CurState.update(deltaTime);
                    timer = m_CurState.Value;
                }
            }
            else
            {
                // With nothing queued, a finished non-looping state ends playback, and the curves
                // are still sampled once more at its end time below.
                if (!m_CurState.loop && complete)
                {
                    m_CurState = null;
                }
            }

            m_vecValue.z = xAmCurve.Evaluate(timer);	//推移幅度w
            m_vecValue.w = yAmCurve.Evaluate(timer);	//推移幅度h
            m_vecValue.x = xSpeedCurve.Evaluate(timer);	//推移速度w
            m_vecValue.y = ySpeedCurve.Evaluate(timer);	//推移速度h

            m_vecOffsetValue.x = uOffsetCurve.Evaluate(timer);  //流动化速度
            m_vecOffsetValue.y = vOffsetCurve.Evaluate(timer);

            float alpha = alphaCurve.Evaluate(timer);
            //设置对应shader的参数
            m_Image.material.SetVector(vecKey, m_vecValue);
            m_Image.material.SetVector(vec2Key, m_vecOffsetValue);
            m_Image.material.SetFloat(floatKey, alpha);
            m_Image.material.SetFloat(floatTimeKey, timer);
        }
    }
}
