/*
 * Contract for a game entity that is also a Common.IObjectLookupItem, exposing its transform,
 * handles, entity ID, effect LOD level, optional 3D collider and an IGameEntityPtr.
 */
using UnityEngine;
using Common;

namespace EntitySystem
{
    public interface IGameEntity : Common.IObjectLookupItem
    {
        Transform thisTransform { get; }
        long handle { get; }
        long networkHandle { get; }

        bool hasEntityCollider3D { get; }
        Collider entityCollider3D { get; }
        IGameEntityPtr entityPtr { get; }

        long entityID { get; }
        byte effectLODLevel { get; }
    }
}
