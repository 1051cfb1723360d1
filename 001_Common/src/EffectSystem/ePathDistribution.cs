/*
 * Single-member enum; Sin is zero and so the default value.
 */
using UnityEngine;
using PoolSystem;
using Pools;

namespace EffectSystem
{    
    public enum ePathDistribution
    {
        Sin,
    }       
}
