/*
 * Raises onMatchUIElement when the touched UI element's name is in TouchingUIGameObjectNames, and
 * onMisMatchUIElement otherwise. Touches that pick no element raise neither.
 */
using System.Collections.Generic;
using UnityEngine;
using HedgehogTeam.EasyTouch;
using Common;

/// <summary>
/// 当_匹配当前UI元素 时发出回调。 特定名字的UI元素
/// </summary>
public class UIEventNotifierName : UIEventNotifierBase
{
    public List<string> TouchingUIGameObjectNames;
    /// <summary>
    /// 处理UI点击的回调
    /// </summary>
    /// <param name="gesture"></param>
    protected override void On_UIElementTouchUp(Gesture gesture)
    {
        if (gesture.pickedUIElement == null)
            return;

        // Names must match exactly, so every element with a listed name matches.
        if (this.TouchingUIGameObjectNames.Contains(gesture.pickedUIElement.name))
        {
            this.onMatchUIElement.Invoke();
        }
        else
        {
            this.onMisMatchUIElement.Invoke();
        }
    }
}
