/*
 * Forwards pointer click, down and up events to Lua functions, passing the click count and the
 * screen position, with optional long-press detection. When a long-touch function is given to
 * Init, pointer down starts a timer coroutine instead of calling the down function. If the timer
 * finishes, the long-touch function runs and the next click is swallowed. In that mode the down
 * and up functions are never called. Init must run before events arrive.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using LuaInterface;

public class VELNOZOTouchEvent : MonoBehaviour, VELNOZO.CSGUIIPointerClickEvent, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler, IPointerExitHandler
{

    public float longTouchTime = 1f;
    private bool useLongTouch;
    private bool isTiggerLongTouch;

    private LuaFunction onCLickFunc;
    private LuaFunction onUpFunc;
    private LuaFunction onDownFunc;
    private LuaFunction onLongTouchFunc;


    public void Init(LuaFunction onClick, LuaFunction onUp, LuaFunction onDown, LuaFunction onLongTouch)
    {
        onCLickFunc = onClick;
        onUpFunc = onUp;
        onDownFunc = onDown;
        onLongTouchFunc = onLongTouch;
        // Long-press mode depends only on whether a long-touch function is passed.
        useLongTouch = onLongTouch != null;
    }

    IEnumerator WaitForLongTouch(PointerEventData eventData, float time)
    {
        yield return new WaitForSeconds(time);
        onLongTouchFunc.Call(eventData.clickCount, eventData.position);
        // The flag is set after the Lua call. OnPointerClick reads and clears it, so the click
        // that ends a long press is not also reported as a click.
        isTiggerLongTouch = true;
    }


    #region Touch


    public void OnPointerClick(PointerEventData eventData)
    {
        if (useLongTouch)
        {
            if (!isTiggerLongTouch)
            {
                if (onCLickFunc != null)
                    onCLickFunc.Call(eventData.clickCount, eventData.position);
            }
            isTiggerLongTouch = false;
        }

        else
        {
            if (onCLickFunc != null)
                onCLickFunc.Call(eventData.clickCount, eventData.position);
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (useLongTouch)
        {
            StartCoroutine(WaitForLongTouch(eventData, longTouchTime));
        }
        else
        {
            if (onDownFunc != null)
                onDownFunc.Call(eventData.clickCount, eventData.position);
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (useLongTouch)
        {
            // Releasing before longTouchTime cancels the pending long press; for example with 1
            // second, a release at 0.6 seconds stops the coroutine, and the click that follows is
            // delivered.
            StopAllCoroutines();
        }
        else
        {
            if (onUpFunc != null)
                onUpFunc.Call(eventData.clickCount, eventData.position);
        }
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if (useLongTouch)
        {
            StopAllCoroutines();
            // Leaving the object cancels the timer and clears the flag, so a later click is not
            // swallowed by an earlier long press.
            isTiggerLongTouch = false;
        }
    }


    #endregion



}
