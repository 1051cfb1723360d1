/*
 * Two axis modes; eRotateAround is zero and so the default.
 */
using UnityEngine;

namespace Motion
{
    public enum enumAxisMode
    {
        eRotateAround,
        eRotateSelfAndAround,
    }
}
