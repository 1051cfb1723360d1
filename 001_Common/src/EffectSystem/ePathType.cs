/*
 * Seven path kinds; Scale, the first, is zero and so the default.
 */
using UnityEngine;
using PoolSystem;
using Pools;

namespace EffectSystem
{    
    public enum ePathType
    {
        Scale,
        Cull,
        Attach,
        Line,
        LinkSrcOnly,
        LinkDstOnly,
        Link
    }       
}
