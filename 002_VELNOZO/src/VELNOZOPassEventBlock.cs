/*
 * Lets a pointer press and release pass through this blocking object to whatever lies beneath it.
 * On down and up it raycasts all hits and forwards pointer down, up and click through
 * ExecuteEvents to the first hit that is not this object. currentDown remembers the pressed target
 * so the release can be matched against it. A release that hits only this object, with no drag in
 * between, goes to PlayerInput instead.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class VELNOZOPassEventBlock : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IDragHandler
{
    GameObject currentDown;
    bool isDrag;
    void OnEnable()
    {
        // Enabling or destroying the object sends pointer up to any remembered target, so no
        // target is left pressed.
        ClearCurrentDown();
    }
    void OnDestroy()
    {
        ClearCurrentDown();
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        isDrag = false;
        PassEvent(eventData, (int)ButtonEventType.Down);
    }
    public void OnDrag(PointerEventData eventData)
    {
        isDrag = true;
    }
    public void OnPointerUp(PointerEventData eventData)
    {
        PassEvent(eventData, (int)ButtonEventType.Up);
        // isDrag is reset only after PassEvent, so the tap check inside PassEvent still sees
        // whether this gesture dragged.
        isDrag = false;
    }

    public void PassEvent(PointerEventData data, int eventType)
    {
        List<RaycastResult> results = new List<RaycastResult>();
        VELNOZOUtils.RaycastAllBegin(data, results);
        VELNOZOUtils.RaycastAllEnd();
        GameObject current = data.pointerCurrentRaycast.gameObject;
        bool targetClicked = false;
        if (current != null)
        {
            // When this object is the current hit, the event goes to results[1], the next hit
            // down. Otherwise it goes to results[0].
            if (gameObject.GetInstanceID() == current.GetInstanceID())
            {
                if (results.Count > 1)
                {
                    targetClicked = true;
                    ClickTarget(results[1].gameObject, eventType);
                }
            }
            else
            {
                if (results.Count > 0)
                {
                    targetClicked = true;
                    ClickTarget(results[0].gameObject, eventType);
                }
            }
        }
        // A release with no target still releases whatever was pressed.
        if (!targetClicked)
        {
            if (eventType == (int)ButtonEventType.Up)
            {
                ClearCurrentDown();
            }
        }
		
		if ( eventType == (int)ButtonEventType.Up 
			&& null != current 
			&& gameObject.GetInstanceID () == current.GetInstanceID () 
			&& results.Count == 1 
			&& !isDrag )
		{
			Framework.PlayerInput.Instance.EasyTouch_On_TouchUp_By_PassEvent(data.position) ;
		}
    }
    void ClickTarget(GameObject target, int eventType)
    {
        if (eventType == (int)ButtonEventType.Down)
        {
            currentDown = target;
            // Each forwarded event is a new PointerEventData with default values, not the original
            // event's data.
            ExecuteEvents.ExecuteHierarchy(target, new PointerEventData(EventSystem.current), ExecuteEvents.pointerDownHandler);
        }
        else if (eventType == (int)ButtonEventType.Up)
        {
            if (currentDown != null)
            {
                ExecuteEvents.ExecuteHierarchy(currentDown, new PointerEventData(EventSystem.current), ExecuteEvents.pointerUpHandler);
                // Click is sent only when the release lands on the pressed object. Otherwise the
                // pressed object and the release target each get pointer up.
                if (currentDown.GetInstanceID() == target.GetInstanceID())
                {
                    ExecuteEvents.ExecuteHierarchy(currentDown, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
                }
                else
                {
                    ExecuteEvents.ExecuteHierarchy(target, new PointerEventData(EventSystem.current), ExecuteEvents.pointerUpHandler);
                }
                currentDown = null;
            }
            else
            {
                ExecuteEvents.ExecuteHierarchy(target, new PointerEventData(EventSystem.current), ExecuteEvents.pointerUpHandler);
            }
        }
    }
    void ClearCurrentDown()
    {
        if (currentDown != null)
        {
            ExecuteEvents.ExecuteHierarchy(currentDown, new PointerEventData(EventSystem.current), ExecuteEvents.pointerUpHandler);
            currentDown = null;
        }
    }
}
