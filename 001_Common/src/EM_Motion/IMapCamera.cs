using UnityEngine;

namespace EM_Motion
{
    // A interface to access what means to be a MapCamera.
    public interface IMapCamera
    {
        /// <summary>
        /// Lower-case name matches the transform property of a Unity component, so a MonoBehaviour
        /// satisfies it without extra code.
        /// </summary>
        Transform transform { get; }
    }
}
