/*
 * Base for UI touch notifiers. It subscribes to EasyTouch's On_UIElementTouchUp and On_TouchUp
 * while the component is alive and enabled. Subclasses decide whether a touched UI element matches
 * and raise onMatchUIElement or onMisMatchUIElement. Every On_TouchUp event raises onTouchWorld.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using HedgehogTeam.EasyTouch;
using Common;

/// <summary>
/// 主持UI事件模块：当UI被点击时，如果被点击节点符合我们的设定，则调用相应的事件。
/// </summary>
public abstract class UIEventNotifierBase : MonoBehaviour
{
    private EventSystem uiEventSystem;

    private PointerEventData uiPointerEventData;

    private List<RaycastResult> uiRaycastResultCache = new List<RaycastResult>();

    [System.Serializable]
    public class OnEventHandler : UnityEvent { }

    [SerializeField]
    public OnEventHandler onMatchUIElement;     // 如果符合预期的UI元素,触发这个UIEvent
    [SerializeField]
    public OnEventHandler onMisMatchUIElement;  // 如果不符合预期的UI元素,触发这个UIEvent
    [SerializeField]
    public UIEventNotifierBase.OnEventHandler onTouchWorld;     // 如果点击的是UI外元素,触发这个UIEvent

    private bool isEventRegistered;

    protected abstract void On_UIElementTouchUp(Gesture gesture);

    protected void RegEvent(bool flag)
    {
        // Awake and OnEnable both register, so this guard keeps the handlers from being added
        // twice. It also keeps OnDisable and OnDestroy from removing them twice.
        if (this.isEventRegistered == flag)
            return;

        this.isEventRegistered = flag;
        if (flag)
        {
            EasyTouch.On_UIElementTouchUp += On_UIElementTouchUp;
            EasyTouch.On_TouchUp += On_TouchUp;
        }
        else
        {
            EasyTouch.On_UIElementTouchUp -= On_UIElementTouchUp;
            EasyTouch.On_TouchUp -= On_TouchUp;
        }
    }

    protected virtual void Awake()
    {
        RegEvent(true);
    }

    protected virtual void OnEnable()
    {
        RegEvent(true);
    }

    protected virtual void OnDisable()
    {
        RegEvent(false);
    }

    protected virtual void OnDestroy()
    {
        RegEvent(false);
    }

    /// <summary>
    /// Subclasses that override this must invoke onTouchWorld themselves to keep it firing.
    /// </summary>
    protected virtual void On_TouchUp(Gesture gesture)
    {
        onTouchWorld.Invoke();
    }
}
