/*
 * Step kinds of an effect move: none, tween, trace, delay and attach.
 */
using UnityEngine;
using PoolSystem;
using Pools;

namespace EffectSystem
{    
    public enum MoveStep
    {
        eNone,
        eTween,
        eTrace,
        eDelay,
        eAttach,
    }
}
