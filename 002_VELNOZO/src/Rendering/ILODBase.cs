/*
 * Contract for objects that take a LOD level, a preview flag, and despawn or respawn notices.
 */
using UnityEngine;

namespace Rendering
{
    public interface ILODBase
    {
        void SetLOD(int lodLevel);
        void SetIsPreview(bool isPreview);
        void OnDespawn();
        void OnRespawn();
    }
}
