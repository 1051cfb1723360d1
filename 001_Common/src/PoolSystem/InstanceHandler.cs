using UnityEngine;
namespace PoolSystem
{
    /// <summary>
    /// Routes every pool instantiate and destroy through replaceable delegates.
    /// </summary>
    public static class InstanceHandler
    {
        /// <summary>
        /// A delegate type used to instantiate GameObjects with
        /// </summary>
        public delegate GameObject InstantiateDelegate(GameObject prefab, Vector3 pos, Quaternion rot);
        /// <summary>
        /// A delegate used to instantiate all GameObjects in the PoolSystem scripts, you can override this
        /// if you want to do custom stuff like instantiate a prefab INTO a container GameObject.
        /// </summary>
        public static InstanceHandler.InstantiateDelegate InstantiateDelegates;

        /// <summary>
        /// A delegate type used to destroy GameObjects with
        /// </summary>
        public delegate void DestroyDelegate(GameObject instance);
        /// <summary>
        /// A delegate used to destroy all GameObjects in the PoolSystem scripts
        /// if you override this, make sure to override InstantiateDelegates
        /// </summary>
        public static InstanceHandler.DestroyDelegate DestroyDelegates;

        /// <summary>
        /// Performs a basic Instantiate. Used internally by several scripts. Checks if you have overridden
        /// the Instantiate handler.
        /// </summary>
        internal static GameObject InstantiatePrefab(GameObject prefab, Vector3 pos, Quaternion rot)
        {
            if (InstantiateDelegates != null)
            {
                return InstantiateDelegates(prefab, pos, rot);
            }
            else
            {
                // Without an override, cloning goes through CloneUtility, not Object.Instantiate.
                return CloneUtility.CloneGameObject(prefab, pos, rot);
            }
        }

        /// <summary>
        /// Performs a basic destory. Used internally by several PoolSystem scripts.
        /// </summary>
        internal static void DestroyInstance(GameObject instance)
        {
            // The destroy override should be set together with the instantiate override, so that
            // objects are destroyed the same way they were created.
            if (DestroyDelegates != null)
            {
                InstanceHandler.DestroyDelegates(instance);
            }
            else
            {
                GameObject.Destroy(instance);
            }
        }
    }
}
