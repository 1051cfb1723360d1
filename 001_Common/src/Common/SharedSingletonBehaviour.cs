/*
 * Exposes the most recently awakened instance of a subclass as a static and clears it when any
 * instance is destroyed; overrides must call these base methods.
 */
using UnityEngine;
namespace Common
{
    public abstract class SharedSingletonBehaviour<T>
        : MonoBehaviour where T : MonoBehaviour
    {
        public static T Instance { get; private set; }
        public static bool hasInstance { get; private set; }

        protected virtual void Awake()
        {
            Instance = this as T;
            hasInstance = true;
        }

        protected virtual void OnDestroy()
        {
            Instance = null;
            hasInstance = false;
        }
    }
}
