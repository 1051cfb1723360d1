/*
 * Fires a callback once when a pointer stays down for touchTime seconds; releasing earlier cancels
 * it. Pressing starts a single timed coroutine, and releasing stops it.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace VELNOZO
{
public class VELNOZOLongTouch: MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public int ID;
    public float touchTime = 2f;
    public MyIntEvent touchCallBack;

    private bool touching;
    private Action<int> rcCallBack;

    /// <summary>
    /// A new time applies only to later presses, because a running wait keeps the time it started
    /// with.
    /// </summary>
    public void SetTouch(int id, float time, Action<int> callback)
    {
        ID = id;
        touchTime = time;
        // Listeners are rebuilt only when the delegate changes, which avoids adding the same
        // runtime listener twice.
        if (rcCallBack != callback)
        {
            rcCallBack = callback;
            touchCallBack.RemoveAllListeners();
            if (rcCallBack != null)
                touchCallBack.AddListener(rcCallBack.Invoke);
        }
    }

    private IEnumerator WaitTime(float time)
    {
        yield return new WaitForSeconds(time);

        if (touchCallBack != null)
        {
            touchCallBack.Invoke(ID);
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if(!touching)
        {
            // touching stays true after the callback fires, so holding longer does not fire it
            // again until the pointer is released.
            touching = true;
            StartCoroutine(WaitTime(touchTime));
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (touching)
        {
            touching = false;
            StopAllCoroutines();
        }
    }
}
}
