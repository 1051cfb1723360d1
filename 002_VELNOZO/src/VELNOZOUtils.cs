/*
 * RaycastAllBegin runs EventSystem.RaycastAll under a static lock, which RaycastAllEnd must clear
 * once the results have been used.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// quick dirty workaround to EventSystems raycast problems
/// </summary>
public static class VELNOZOUtils 
{
    static bool s_RaycastAllLock;
    public static void RaycastAllBegin(PointerEventData eventData, List<RaycastResult> raycastResults)
    {
        // A nested Begin clears the lock before throwing, so the next call succeeds.
        if (s_RaycastAllLock)
        {
            s_RaycastAllLock = false;
            throw new Exception("RaycastAll Locked");
        }
        s_RaycastAllLock = true;
        EventSystem.current.RaycastAll(eventData, raycastResults);
    }

    public static void RaycastAllEnd()
    {
        s_RaycastAllLock = false;
    }
}
