/*
 * Byte-sized state with three members; eNone, zero, is the default.
 */
using UnityEngine;
using PoolSystem;
using Pools;

namespace EffectSystem
{    
    public enum AwakeState : byte
    {
        eNone,       
        eAwake,
        eSleep,
    }
}
