/*
 * Entity pointer that is a Common.IWeakPtr and ICachedTransform, repeats handle, ID and LOD level,
 * and adds a hit mass centre, its local form and a radius test.
 */
using Common;
using UnityEngine;

namespace EntitySystem
{
    public interface IGameEntityPtr : Common.IWeakPtr, ICachedTransform
    {
        Vector3 localHitMassCenter { get; }
        Vector3 hitMassCenter { get; }
        bool hasEntityCollider3D { get; }
        long handle { get; }
        long entityID { get; }
        byte effectLODLevel { get; }
        bool isEnableCollideEffect { get; }
        bool IsInHitMassRadius(Vector3 pos);
    }
}
