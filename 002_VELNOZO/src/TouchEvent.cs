using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

/// <summary>
/// Touch handler of a button-like object: a click invokes OnClick and OnClickListen (only while
/// doAction is on), a press held longTouchTime seconds invokes OnLongKeyListen and swallows the
/// click that follows, and press down and up invoke OnPressDown and OnPressUp.
/// </summary>
public class TouchEvent : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler, IPointerExitHandler
{
    public delegate void TouchEventListener(TouchEvent touch);

    public UnityEvent OnClick = new UnityEvent();
    public Action<GameObject> OnClickListen;
    public Action<GameObject> OnLongKeyListen;
    public Action<GameObject> OnPressDown;
    public Action<GameObject> OnPressUp;
    public bool doAction = true;
    public float longTouchTime = 1f;

    private Coroutine mLongTouch;
    private bool mLongTouched;

    /// <summary>
    /// Runs the click handlers as a click on this object would.
    /// </summary>
    public void ClickInvoke()
    {
        if (!doAction)
        {
            return;
        }
        OnClick.Invoke();
        if (OnClickListen != null)
        {
            OnClickListen(gameObject);
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        mLongTouched = false;
        if (OnLongKeyListen != null)
        {
            mLongTouch = StartCoroutine(WaitLongTouch());
        }
        if (OnPressDown != null)
        {
            OnPressDown(gameObject);
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        StopLongTouch();
        if (OnPressUp != null)
        {
            OnPressUp(gameObject);
        }
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        StopLongTouch();
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (mLongTouched)
        {
            mLongTouched = false;
            return;
        }
        ClickInvoke();
    }

    private IEnumerator WaitLongTouch()
    {
        yield return new WaitForSeconds(longTouchTime);
        mLongTouch = null;
        mLongTouched = true;
        if (OnLongKeyListen != null)
        {
            OnLongKeyListen(gameObject);
        }
    }

    private void StopLongTouch()
    {
        if (mLongTouch != null)
        {
            StopCoroutine(mLongTouch);
            mLongTouch = null;
        }
    }
}
