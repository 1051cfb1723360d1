/*
 * Base MonoBehaviour with an empty overridable Awake for subclasses to extend.
 */
using UnityEngine;

namespace UnityGameFramework.Runtime
{
    public abstract class GameFrameworkComponent : MonoBehaviour
    {
        protected virtual void Awake()
        {
        }
    }
}
