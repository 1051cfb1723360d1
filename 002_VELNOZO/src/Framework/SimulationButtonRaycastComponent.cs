//模拟点击

using UnityEngine;
using UnityEngine.EventSystems;
using Common;
using VELNOZO;
using UnityEngine.UI;

namespace Framework
{
/// <summary>
/// Registers itself with SimulationButtonRaycastManager under ButtonType while it counts as
/// visible, so the manager can raycast at its centre and send it a pointer event.
/// </summary>
public class SimulationButtonRaycastComponent : MonoBehaviour
{
    /// <summary>
    /// The manager rejects negative types, so the default of -1 keeps this button from ever being
    /// registered until a value of 0 or more is set.
    /// </summary>
    public    int ButtonType = -1;

    private bool m_AutoWindow = false;
    public  bool AutoWindow
    {
        get{ return m_AutoWindow; }
        // Acts only when the value changes. True clears Window so that Start searches for it, and
        // false searches at once. Setting it to true after Start has run leaves Window null.
        set
        {
            if (m_AutoWindow != value)
            {
                m_AutoWindow = value;
                if (m_AutoWindow)
                {
                    Window = null;
                }
                else
                {
                    InitWindow();
                }
            }
        }
    } 
     
    public enum ClickType
    {
        eClickDown = 0,
        eClick     = 1,
        eClickUp = 2,
    }

    public ClickType ButtonClickType = ClickType.eClick;

    private   RectTransform              m_RectTransform;
    public    VELNOZOWindowBase            Window;
    private Vector3 lpos = Vector3.zero;
    private   bool                       m_IsVisable    = false;
    private   bool                       m_IsAddListener= false;
    private   bool                       m_VisableWin   = true;

    /// <summary>
    /// Fills Window from the parents when the component is added or reset in the editor, unless
    /// AutoWindow is set.
    /// </summary>
    void Reset()
    {
        if (!m_AutoWindow)
        {
            InitWindow();
        }
    }
    void Start () 
	{
        // This must be cached before the first call to GetElementWorldPosition; until then that
        // method falls back to transform.position.
        m_RectTransform = gameObject.GetComponent<RectTransform>();
        if (AutoWindow)
        {
            InitWindow();
        }

        // The visibility listener is attached only if a window is known at Start, either assigned
        // or found by InitWindow.
        if (Window != null)
	    {
	         AddListener();
	    }
	}
    /// <summary>
    /// Each frame the full check is applied, the same window visibility, enabled and scale checks
    /// that OnVisible and OnEnable/OnDisable use.
    /// </summary>
    void Update()
    {
        RefreshComponentStatus();
    }
    void OnDisable()
    {
        RefreshComponentStatus();
    }
    void OnEnable()
    {
        RefreshComponentStatus();
    }
    void OnDestroy()
    {
        // The listener is removed only if one was added and the window and its event still exist.
        if (m_IsAddListener && Window != null && Window.m_OnVisible != null)
        {
            Window.m_OnVisible.RemoveListener(OnVisible);
            m_IsAddListener = false;
        }
    }
    
    void InitWindow()
    {
        if (Window != null)
        {
            return;
        }
        // GetComponentInParent also checks this GameObject and returns null when no window is
        // found. In that case no listener is added and m_VisableWin stays true.
        Window = gameObject.GetComponentInParent<VELNOZOWindowBase>();
    }

    void AddListener()
    {
        if (Window)
        {
            if (!m_IsAddListener)
            {
                m_IsAddListener = true;
                // The event is created on demand, so the first button to listen for a window also
                // sets up its event. m_IsAddListener keeps a second subscription from being made.
                if (Window.m_OnVisible == null)
                {
                    Window.m_OnVisible = new VELNOZOWindowBase.VisibleEvent();
                }
                Window.m_OnVisible.AddListener(OnVisible);
            }
        }
    }

    void OnVisible(bool flag)
    {
        // The window flag is stored before the check, so the same test used by
        // RefreshComponentStatus includes it. The manager is called only when the combined result
        // changes.
        m_VisableWin = flag;
        bool isVisable = IsVisable();
        if (isVisable == m_IsVisable)
        {
            return;
        }
        m_IsVisable = isVisable;
        if (isVisable)
        {
            SingletonBehaviour<SimulationButtonRaycastManager>.Instance.AddComponent(this);
        }
        else
        {
            SingletonBehaviour<SimulationButtonRaycastManager>.Instance.RemoveComponent(this);
        }
    }

    protected bool IsVisable()
    {
        if (!m_VisableWin)
        {
            return false;
        }
        if (!enabled || !gameObject.activeInHierarchy)
        {
            return false;
        }
      
        return IsVisableEx();
    }

    protected bool IsVisableEx()
    {
        // Only the x and y scale are tested. A zero on either hides the button, while z and
        // negative scales are ignored.
        if (transform.localScale.x == 0 ||
            transform.localScale.y == 0)
        {
            return false;
        }
        return true;
    }

    public Vector2 GetScreenPos()
    {
        // Converts the centre of the element, not its pivot, to screen pixels with the UI camera.
        // The manager raycasts from that point.
        return RectTransformUtility.WorldToScreenPoint(VELNOZOManager.Instance.UICamera, GetElementWorldPosition());
    }

    public bool Compare(RaycastResult result)
    {
        // A hit matches when it is this object, an ancestor of it, or one of its children. For
        // example, a Text child drawn over the button still counts as the button.
        if (result.gameObject.GetInstanceID() == gameObject.GetInstanceID())
        {
            return true;
        }
        if (transform.IsChildOf(result.gameObject.transform))
        {
            return true;
        }
        if (result.gameObject.transform.IsChildOf(transform))
        {
            return true;
        }
        return false;
    }

    void RefreshComponentStatus()
    {
        bool isVisable = IsVisable();
        // Acts only on a change, so calling this every frame does not add or remove the button
        // again.
        if (isVisable == m_IsVisable)
        {
            return;
        }
        m_IsVisable = isVisable;
        if (isVisable)
        {
            SingletonBehaviour<SimulationButtonRaycastManager>.Instance.AddComponent(this);
        }
        else
        {
            SingletonBehaviour<SimulationButtonRaycastManager>.Instance.RemoveComponent(this);
        }
    }

    public Vector3 GetElementWorldPosition()
    {
        if (m_RectTransform != null)
        {
            Vector2 lp = m_RectTransform.pivot;
            // With a centred pivot the transform position is already the centre.
            if (lp.x == 0.5f &&
                lp.y == 0.5f)
            {
                return transform.position;
            }
            //坐标轴向上，以中心点为原点计算坐标，这里需要做的就是去掉西心原点，将坐标强制换算到左下角为（0，0）用来求出中点坐标
            float width = m_RectTransform.rect.width;
            float height = m_RectTransform.rect.height;
            // Moves from the pivot to the centre by (0.5 - pivot) times the local size, which
            // TransformPoint then scales; with pivot (0, 0), width 100 and scale 1, x moves by 50.
            return transform.TransformPoint(width * (0.5f - lp.x), height * (0.5f - lp.y), 0);
        }
        return transform.position;
    }

    public bool OnClick(RaycastResult result, PointerEventData eventData)
    {
        bool isClickSuccess = false;
        if (ButtonClickType == ClickType.eClickDown)
        {
            // Exactly one of these three branches runs, the one for ButtonClickType. Execute
            // returns whether a handler on the hit object took the event.
            isClickSuccess = ExecuteEvents.Execute(result.gameObject, eventData, ExecuteEvents.pointerDownHandler);
        }
        if (ButtonClickType == ClickType.eClick)
        {
            isClickSuccess = ExecuteEvents.Execute(result.gameObject, eventData, ExecuteEvents.pointerClickHandler);
        }
        if (ButtonClickType == ClickType.eClickUp)
        {
            isClickSuccess = ExecuteEvents.Execute(result.gameObject, eventData, ExecuteEvents.pointerUpHandler);
        }
        // When the hit object has no handler for this event type, the same event is sent to this
        // component's own GameObject.
        if (!isClickSuccess)
        {
            if (ButtonClickType == ClickType.eClickDown)
            {
                isClickSuccess = ExecuteEvents.Execute(gameObject, eventData, ExecuteEvents.pointerDownHandler);
            }
            if (ButtonClickType == ClickType.eClick)
            {
                isClickSuccess = ExecuteEvents.Execute(gameObject, eventData, ExecuteEvents.pointerClickHandler);
            }
            if (ButtonClickType == ClickType.eClickUp)
            {
                isClickSuccess = ExecuteEvents.Execute(gameObject, eventData, ExecuteEvents.pointerUpHandler);
            }
        }
        return isClickSuccess;
    }
}
}
