/*
 * Writes warnings with a DragonBones prefix to the Unity console.
 */
using UnityEngine;

namespace DragonBones
{
    internal static class LogHelper
    {
        internal static void LogWarning(object message)
        {
            Debug.LogWarning("[DragonBones]" + message);
        }
    }
}
