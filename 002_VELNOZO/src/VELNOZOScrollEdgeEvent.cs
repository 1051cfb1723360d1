/*
 * Raises edgeEvent when a drag pushes the scroll content to the top or bottom edge chosen by
 * mEdgeType. The edge check runs on each drag step and once at drag end. With IsStop false the
 * event fires at once. With IsStop true it is deferred until Update sees the drag has ended, and
 * scroll velocity is zeroed at the edge when not dragging. isResEvent allows one edge hit per drag
 * gesture.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;

public class VELNOZOScrollEdgeEvent : MonoBehaviour ,IBeginDragHandler, IDragHandler, IEndDragHandler
{
    public enum EdgeType
    {
        Up,
        Down,
        All,
    }
    public EdgeType mEdgeType = EdgeType.Down;
    public float edgeWidth = 10;
    [System.Serializable]
    public class ScrollEdgeEvent : UnityEvent { }
    public ScrollEdgeEvent edgeEvent = new ScrollEdgeEvent();

    public bool IsStop = false;
    protected bool mIsCanTrigger = false;

    private Vector3 localContent = Vector3.zero;

    public ScrollRect scroll_rect;
    public RectTransform content;
    private float contentHeight = 0;
    private float scroll_height = 0;

    private bool isResEvent;
    private bool isDrag;

    void addEvent()
    {
        edgeEvent.AddListener(callback);
    }

    void decEvent()
    {
        edgeEvent.RemoveListener(callback);
    }

    //监听事件
    void callback()
    {
        Debug.Log("scroll to edge Event");
    }

    void Awake()
    {
        scroll_rect.onValueChanged.AddListener(OnScroll);
    }

    void Update()
    {
        if(scroll_height == 0)
        {
            // The height is re-read while it is zero, which covers a viewport whose rect had no
            // height yet at Start.
            scroll_height = scroll_rect.gameObject.GetComponent<RectTransform>().rect.height;
        }
        // This is the deferred path: it fires once after the drag ends and clears the flag.
        if(!isDrag && IsStop && mIsCanTrigger)
        {
            mIsCanTrigger = false;
            edgeEvent.Invoke();
        }
    }

    void Start()
    {
        scroll_height = scroll_rect.gameObject.GetComponent<RectTransform>().rect.height;
    }

    public void OnScroll(Vector2 pos)
    {
    }
    public void OnBeginDrag(PointerEventData eventData)
    {
        isDrag = true;
    }
    public void OnDrag(PointerEventData eventData)
    {
        isDrag = true;
        InvokeEdgeEvent();
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        isDrag = false;
        InvokeEdgeEvent();
        // The flag is cleared after the final check so the next drag can trigger again.
        isResEvent = false;
    }

    private void InvokeEdgeEvent()
    {
        if(isResEvent)
        {
            return;
        }
        localContent = content.localPosition;
        contentHeight = content.rect.height;
        if(mEdgeType == EdgeType.Down || mEdgeType == EdgeType.All )
        {
            // Bottom edge: with content height 1000, viewport 400 and edgeWidth 10, this fires
            // once localPosition.y reaches 590 and the content is not moving down.
            if(localContent.y >= (contentHeight - scroll_height-edgeWidth) && scroll_rect.velocity.y >=0 )
            {
                    mIsCanTrigger = true;
                    if(!IsStop)
                    {
                        mIsCanTrigger = false;
                        edgeEvent.Invoke();
                    } else 
                    {
                        if(!isDrag)
                        {
                            scroll_rect.velocity = Vector2.zero;
                        }
                        
                    }
                    isResEvent = true;
                // Returning here means that with EdgeType.All a call reports at most one edge, and
                // the bottom edge is checked first.
                return;
            }
        }
        if(mEdgeType == EdgeType.Up || mEdgeType == EdgeType.All )
        {
            // Top edge: content y is within edgeWidth of zero and the content is not moving up.
            if(localContent.y <= edgeWidth && scroll_rect.velocity.y <= 0 )
            {
                    mIsCanTrigger = true;
                    if(!IsStop)
                    {
                        mIsCanTrigger = false;
                        edgeEvent.Invoke();
                    } else
                    {
                        if(!isDrag)
                        {
                            scroll_rect.velocity = Vector2.zero;
                        }
                    }
                    isResEvent = true;
            }
        }
        
    }
}
