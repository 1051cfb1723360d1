using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Small helpers used as extension methods or called by name: taking the last pooled element
/// out of a list, a component's RectTransform.
/// </summary>
public static class AnoUtil
{
    /// <summary>
    /// Takes the last element out of the list and returns it; the list must not be empty.
    /// </summary>
    public static T Pop<T>(this List<T> list)
    {
        int last = list.Count - 1;
        T item = list[last];
        list.RemoveAt(last);
        return item;
    }

    /// <summary>
    /// The component's transform as a RectTransform (null when it has a plain Transform).
    /// </summary>
    public static RectTransform rectTransform(this Component component)
    {
        return component.transform as RectTransform;
    }
}
