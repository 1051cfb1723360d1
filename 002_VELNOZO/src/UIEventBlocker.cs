/*
 * Passes pointer down, up and click events from this UI object on to the objects beneath it. Each
 * pass raycasts at the pointer, skips the object that received the event and sends the event to
 * the hits listed in FocusedGameObjects, raising Hitted for each. Every other hit raises Missed.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using Common;

/// <summary>
/// 只针对UGUI，作用是当点击UI区域中的一个指定区域的时候，屏蔽场景中物体的事件,
/// 自动会把IPointerClickHandler、ISubmitHandler、IPointerUpHandler、IPointerDownHandler,
/// 事件依次往下穿给指定的2D区域
/// </summary>
public class UIEventBlocker : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler
{

    [System.Serializable]
    public class OnEventHandler : UnityEvent<GameObject> { }

    #region IPointerDownHandler implementation

    public void OnPointerDown(PointerEventData eventData)
    {
        PassEvent<IPointerDownHandler>(eventData, ExecuteEvents.pointerDownHandler);
    }

    #endregion

    #region IPointerUpHandler implementation

    public void OnPointerUp(PointerEventData eventData)
    {
        PassEvent<IPointerUpHandler>(eventData, ExecuteEvents.pointerUpHandler);
    }

    #endregion

    #region IPointerClickHandler implementation

    public void OnPointerClick(PointerEventData eventData)
    {
        // A click is also sent on as a submit to handlers that do not take the click as well, so
        // they react as if activated.
        PassEvent<ISubmitHandler>(eventData, (h, d) => { if (!(h is IPointerClickHandler)) h.OnSubmit(d); });
        PassEvent<IPointerClickHandler>(eventData, ExecuteEvents.pointerClickHandler);
    }

    #endregion

    /// <summary>
    /// 指定可点击区域
    /// </summary>
    public List<GameObject> FocusedGameObjects;

    /// <summary>
    /// These are raised once per hit in every pass, so a click, which makes two passes, raises them
    /// twice for each hit.
    /// </summary>
    public OnEventHandler Hitted, Missed;

    /// <summary>
    /// 多点触控，可以把多点触控往下穿
    /// </summary>
    /// <param name="data">Data.</param>
    /// <param name="function">Function.</param>
    /// <typeparam name="T">The 1st type parameter.</typeparam>
    public void PassEvent<T>(PointerEventData data, ExecuteEvents.EventFunction<T> function)
        where T : IEventSystemHandler
    {
        List<RaycastResult> results = new List<RaycastResult>();
        // Each pass raycasts again with a new list, in the order RaycastAll returns.
        EventSystem.current.RaycastAll(data, results);

        //跳过当前射线命中的物体，把事件传给其下方的物体
        GameObject current = data.pointerCurrentRaycast.gameObject;
        for (int i = 0; i < results.Count; i++)
        {
            RaycastResult curRaycastResult = results[i];
            // Every result on the object that got the event is skipped, so the event is not sent
            // back to the blocker itself.
            if (curRaycastResult.gameObject != current)
            {
                //如果当前物体存在于指定的列表中
                if (FocusedGameObjects.Contains(curRaycastResult.gameObject))
                {
                    // Execute runs handlers on that exact object only and does not search its
                    // parents.
                    ExecuteEvents.Execute(curRaycastResult.gameObject, data, function);
                    Hitted.Invoke(curRaycastResult.gameObject);
                }
                else
                {
                    Missed.Invoke(curRaycastResult.gameObject);
                }
            }
        }
    }

}
