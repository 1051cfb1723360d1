/*
 * Chooses between the XY and XZ planes; XY is zero, the default.
 */
using UnityEngine;
using PoolSystem;
using Pools;

namespace EffectSystem
{    
    public enum ePathPlane
    {
        XY,
        XZ,
    }       
}
