using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shared yield instructions, so that coroutines do not allocate a new one on every wait. The waits
/// for a number of seconds are kept per value. Global: its callers in several namespaces name it
/// without a using.
/// </summary>
public static class Yielders
{
    public static readonly WaitForEndOfFrame EndOfFrame = new WaitForEndOfFrame();

    public static readonly WaitForFixedUpdate FixedUpdate = new WaitForFixedUpdate();

    private static readonly Dictionary<float, WaitForSeconds> s_WaitForSeconds = new Dictionary<float, WaitForSeconds>();

    public static WaitForSeconds GetWaitForSeconds(float seconds)
    {
        WaitForSeconds wait;
        if (!s_WaitForSeconds.TryGetValue(seconds, out wait))
        {
            wait = new WaitForSeconds(seconds);
            s_WaitForSeconds.Add(seconds, wait);
        }
        return wait;
    }
}
