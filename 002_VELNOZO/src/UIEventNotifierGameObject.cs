using System.Collections.Generic;
using UnityEngine;
using HedgehogTeam.EasyTouch;
using Common;

/// <summary>
/// 当 _匹配当前UI元素 时发出回调。 根据gameObject匹配
/// </summary>
public class UIEventNotifierGameObject : UIEventNotifierBase
{
    /// <summary>
    /// 添加允许响应时间的物体
    /// </summary>
    public List<GameObject> TouchingUIGameObject;
    /// <summary>
    /// 处理UI点击的回调
    /// </summary>
    /// <param name="gesture"></param>
    protected override void On_UIElementTouchUp(Gesture gesture)
    {
        // A touch over no UI element gives a null pickedUIElement here, which is not in the list,
        // so it counts as a mismatch.
        if (TouchingUIGameObject.Contains(gesture.pickedUIElement))
        {
            this.onMatchUIElement.Invoke();
        }
        else
        {
            this.onMisMatchUIElement.Invoke();
        }
    }
}
