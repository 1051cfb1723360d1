using System.Collections.Generic;

/// <summary>
/// Pool helpers.
/// </summary>
public static class AnoUtil
{
    /// <summary>
    /// Takes the last element out of the list and returns it; the list must not be empty.
    /// </summary>
    public static T Pop<T>(List<T> list)
    {
        int last = list.Count - 1;
        T item = list[last];
        list.RemoveAt(last);
        return item;
    }
}
