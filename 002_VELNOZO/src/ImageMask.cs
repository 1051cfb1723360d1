/*
 * Image that passes its click on to whatever lies beneath it. It raycasts at the pointer and sends
 * the click to each hit in turn until it reaches filterPanel. OnClickMaskCall runs only when
 * filterPanel was not hit.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Collections.Generic;
using UnityEngine.EventSystems;

public class ImageMask : Image, IPointerClickHandler
{
  // 被点击之后透过主面板的图片
  public Image filterPanel;
  public UnityAction OnClickMaskCall;

  public void OnPointerClick(PointerEventData eventData)
  {
    List<RaycastResult> results = new List<RaycastResult>();
    // RaycastAll sorts hits front to back, so only graphics in front of filterPanel get the click.
    EventSystem.current.RaycastAll(eventData, results);

    bool noNeedToExecute = true;

    for (int i = 0; i < results.Count; i++)
    {
      RaycastResult element = results[i];
      if (element.gameObject == filterPanel.gameObject)
      {
        // 剔除透过去的 filterPanel 图片
        noNeedToExecute = false;
        results.RemoveAt(i);
        // filterPanel itself is not clicked; the loop stops forwarding here.
        break;
      }

      if (element.gameObject == gameObject)
      {
        // Skips this object, so the click is not sent back into this same handler.
        continue;
      }

      ExecuteEvents.Execute(element.gameObject, eventData, ExecuteEvents.pointerClickHandler);
    }

    // Reached only when filterPanel was not hit, so the first loop has already clicked every
    // result once.
    if (noNeedToExecute)
    {
      if (OnClickMaskCall != null)
      {
        OnClickMaskCall();
      }
    }
  }
}
