/*
 * Movement kinds for an effect: none, base, two- and three-point paths each with a trace variant,
 * attach, direction, path, path attach and line renderer; eEffectMoveNone is zero.
 */
using UnityEngine;
using PoolSystem;
using Pools;

namespace EffectSystem
{    
    public enum EffectMoveType
    {
        eEffectMoveNone,
        eEffectMoveBase,
        eEffectMove2PointsPath,
        eEffectMove2PointsPathTrace,
        eEffectMove3PointsPath,
        eEffectMove3PointsPathTrace,
        eEffectMoveAttach,
        eEffectMove2PointsDirection,
        eEffectMovePath,
        eEffectMovePathAttach,
        eEffectMoveLineRenderer
    }
}
