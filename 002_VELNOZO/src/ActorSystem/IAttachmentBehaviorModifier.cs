using UnityEngine;

namespace ActorSystem
{
    /// <summary>
    /// Extra behaviour carried by an AttachmentBehavior, told when the attachment is enabled,
    /// despawned or moved in the hierarchy.
    /// </summary>
    public interface IAttachmentBehaviorModifier
    {
        void SetEnable(bool enable);

        void OnDespawn();

        void OnTransformHierarchyChange(Transform t);
    }
}
