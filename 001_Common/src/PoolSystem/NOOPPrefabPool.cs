/*
 * A PrefabPool variant whose despawn only moves the transform from the spawned list to the
 * despawned list and starts culling. The instance's active state, scale and position are left
 * untouched.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace PoolSystem
{
    [System.Serializable]
    public class NOOPPrefabPool : PrefabPool
    {
        public NOOPPrefabPool(Transform prefab): base(prefab)
        {
        }

        public NOOPPrefabPool()
        {
        }

        internal override bool DespawnInstance(Transform xform)
        {
            if (logMessages)
            {
                Debug.Log(
                    string.Format(
                        "SpawnPool {0} ({1}): Despawning '{2}'",
                        spawnPool.poolName, prefab.name, xform.name)
                    );
            }
            _spawned.Remove(xform);
            _despawned.Add(xform);
            StartCullAbove();
            return true;
        }
    }
}
