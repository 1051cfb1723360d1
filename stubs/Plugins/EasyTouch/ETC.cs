// Stand-in for EasyTouch Controls' ETCJoystick and ETCButton (global namespace): the joystick
// really takes pointer presses and drags on its object (UI events) and reports its axis, from -1
// to 1, through its events; nothing is drawn.
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

public partial class ETCJoystick : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler
{
    [System.Serializable] public partial class OnMoveStartHandler : UnityEvent { }
    [System.Serializable] public partial class OnMoveHandler : UnityEvent<Vector2> { }
    [System.Serializable] public partial class OnMoveEndHandler : UnityEvent { }

    public OnMoveStartHandler onMoveStart = new OnMoveStartHandler();
    public OnMoveHandler onMove = new OnMoveHandler();
    public OnMoveEndHandler onMoveEnd = new OnMoveEndHandler();
    public bool activated = true;
    // The drag distance, in screen pixels, that gives a full axis.
    public float radius = 100f;

    Vector2 pressPosition;
    bool moving;

    public void OnPointerDown(PointerEventData eventData)
    {
        if (!activated)
        {
            return;
        }
        pressPosition = eventData.position;
        moving = true;
        onMoveStart.Invoke();
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (!moving)
        {
            return;
        }
        onMove.Invoke(Vector2.ClampMagnitude((eventData.position - pressPosition) / radius, 1f));
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (!moving)
        {
            return;
        }
        moving = false;
        onMoveEnd.Invoke();
    }
}

public partial class ETCButton : MonoBehaviour
{
    // Would show or hide the button's image; nothing is drawn here.
    protected virtual void SetVisible(bool forceUnvisible = false)
    {
    }
}
