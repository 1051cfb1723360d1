/*
 * A Button that forwards a click only when one of its listed UIPolygon graphics reported a hit in
 * its latest raycast test.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using UnityEngine.Events;

/// <summary>
/// 使用UI下的多边形组件,注意这个idOverlapPoint在UIPolygon可以获取，用属性来限制
/// </summary>
public class UIPolygonButton : Button
{
    public List<UIPolygon> polygon;

    public override void OnPointerClick(PointerEventData eventData)
    {
        if (polygon.Count <= 0)
        {
            Debug.LogWarning("polygon not have reference");
            return;
        }

        // Each polygon whose flag is set passes the event to the base Button.
        for (int i = 0; i < polygon.Count; i++)
        {
            if (polygon[i].IsOverlapPoint)
            {
                base.OnPointerClick(eventData);
            }
        }
    }
}
