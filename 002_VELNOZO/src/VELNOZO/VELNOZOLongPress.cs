/*
 * Repeats a press callback while a pointer is held, with intervals that shrink along a cubic curve
 * from autoMaxTime to autoMinTime over peakTime seconds of summed intervals. Update starts one
 * timed wait at a time, guarded by timeLock; each wait ends by firing the press event. Releasing
 * the pointer cancels any pending wait, fires one last press if a wait was pending, and then fires
 * the finish event. ErrorStop ends a hold the same way but without that last press.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace VELNOZO
{
public class VELNOZOLongPress : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    /// <summary>
    /// Interval at the start of the curve; the interval falls from this value toward autoMinTime.
    /// </summary>
    [SerializeField]
    public float autoMaxTime = 0.5f;
    [SerializeField]
    public float autoMinTime = 0.2f;
    [SerializeField]
    public float peakTime = 4f;
    /// <summary>
    /// Delay before the first press callback; Reset loads it into autoDeltaTime when a hold begins.
    /// </summary>
    [SerializeField]
    public float firstDeltaTime = 0.1f;
    
    public int ID;
    public MyIntEvent pressCallBack;
    public MyIntEvent finishBack;
    
    private Action<int> rcCallBack;
    private Action<int> fnCallBack;
    private float pressTime = 0;
    /// <summary>
    /// True while a wait coroutine is pending, which keeps Update from starting a second one.
    /// </summary>
    private bool timeLock;
    private bool touching;
    private float autoDeltaTime;

    /// <summary>
    /// Also called by Unity in the editor when the component is added or reset.
    /// </summary>
    void Reset()
    {
        pressTime = 0;
        autoDeltaTime = firstDeltaTime;
    }

    public void InitPress(int id, Action<int> callback, Action<int> fnBack)
    {
        ID = id;
        // Listeners are rebuilt only when the delegate changes; RemoveAllListeners clears only
        // listeners added at runtime, not ones set in the inspector.
        if (rcCallBack != callback)
        {
            rcCallBack = callback;
            pressCallBack.RemoveAllListeners();
            if (rcCallBack != null)
                pressCallBack.AddListener(rcCallBack.Invoke);
        }

        if (fnCallBack != fnBack)
        {
            fnCallBack = fnBack;
            finishBack.RemoveAllListeners();
            if (fnCallBack != null)
                finishBack.AddListener(fnCallBack.Invoke);
        }
    }

    /// <summary>
    /// Ends a hold without the extra press that OnPointerUp sends; it does nothing if no hold is
    /// active.
    /// </summary>
    public void ErrorStop()
    {
        if (touching)
        {
            touching = false;
            timeLock = false;
            StopAllCoroutines();

            if (finishBack != null)
            {
                finishBack.Invoke(ID);
            }
        }
    }

    void Update()
    {
        if (touching)
        {
            if (!timeLock)
            {
                timeLock = true;
                // The wait uses the interval computed on the previous step, while the new value is
                // kept for the next wait.
                var previousDeltaTime = autoDeltaTime;

                //叠加时间
                pressTime += autoDeltaTime;
                // pressTime sums the intervals rather than measuring real time; past peakTime the
                // interval stays at autoMinTime.
                if (pressTime > peakTime)
                {
                    autoDeltaTime = autoMinTime;
                }
                else
                {
                    var wide = peakTime;
                    var high = autoMaxTime - autoMinTime;
                    // With the defaults (0.5, 0.2, 4), the first step has pressTime 0.1, which
                    // gives 0.5 − 0.0214 ≈ 0.479 s as the next interval; at pressTime 2 the
                    // interval is 0.35 s.
                    autoDeltaTime = autoMaxTime - getMoveTime(pressTime, wide, high);
                }

                StartCoroutine(WaitTime(previousDeltaTime));
            }
        }
    }

    private IEnumerator WaitTime(float time)
    {
        yield return new WaitForSeconds(time);
        // Unlocking lets the next Update schedule the following wait.
        timeLock = false;

        if (pressCallBack != null)
        {
            pressCallBack.Invoke(ID);
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (!touching)
        {
            Reset();
            touching = true;
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (touching)
        {
            touching = false;
            StopAllCoroutines();

            // A pending wait means a press was due, so it fires at once; this way even a short tap
            // produces one press callback.
            if (timeLock)
            {
                timeLock = false;

                if (pressCallBack != null)
                {
                    pressCallBack.Invoke(ID);
                }
            }

            if (finishBack != null)
            {
                finishBack.Invoke(ID);
            }
        }
    }

    /// <summary>
    /// 获取增加速度
    /// </summary>
    /// <param name="nowTime">时间点</param>
    /// <param name="wide">峰值时间</param>
    /// <param name="high">峰值速度加速的高度</param>
    /// <returns></returns>
    private float getMoveTime(float nowTime, float wide, float high)
    {
        // Cubic ease: it returns 0 at nowTime 0, high/2 at wide/2, and high at wide, so
        // autoMaxTime minus it runs from autoMaxTime down to autoMinTime.
        return (Mathf.Pow((nowTime * 2) / wide - 1, 3) * high) / 2 + high / 2;
    }
}

/// <summary>
/// Serializable int event so that listeners can be assigned in the inspector.
/// </summary>
[Serializable]
public class MyIntEvent : UnityEvent<int> { }
}
