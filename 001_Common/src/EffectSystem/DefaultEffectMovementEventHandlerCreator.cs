/*
 * Delegate type that builds an EffectMovementEventHandler for a given EffectObject.
 */
using UnityEngine;
using PoolSystem;
using Pools;

namespace EffectSystem
{    
    public delegate EffectMovementEventHandler DefaultEffectMovementEventHandlerCreator(EffectObject o);
}
