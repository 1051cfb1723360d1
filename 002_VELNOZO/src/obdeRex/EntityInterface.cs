/*
 * Contracts for entity parts: recycling, per-frame update, and 2D or 3D trigger enter and exit.
 */
using UnityEngine;

namespace obdeRex
{
    public interface IModule
    {
        void OnRecycle();
    }

    public interface IUpdateEvent
    {
        void OnUpdate();
    }

    public interface ITriggerCollider
    {
        /// <summary>
        /// Signatures match Unity's trigger messages, so a MonoBehaviour implementer also gets
        /// these calls from physics.
        /// </summary>
        void OnTriggerEnter2D(Collider2D collision2D);

        void OnTriggerExit2D(Collider2D collision2D);
    }

    /// <summary>
    /// The parameters are 3D Colliders.
    /// </summary>
    public interface ITriggerCollider3D
    {
        void OnTriggerEnter(Collider collider);

        void OnTriggerExit(Collider collider);
    }
}
