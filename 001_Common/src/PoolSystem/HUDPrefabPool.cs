/*
 * A PrefabPool variant that hides despawned instances by scaling them to zero and restores scale
 * one when they are reused. Its own spawned and despawned lists are kept in step with the owning
 * SpawnPool.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace PoolSystem
{
    [System.Serializable]
    public class HUDPrefabPool : PrefabPool
    {
        public HUDPrefabPool(Transform prefab): base(prefab)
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
            // Visibility here depends only on scale; despawn makes no SetActive call.
            xform.localScale = Vector3.zero;
            StartCullAbove();
            return true;
        }

        internal override Transform SpawnInstance(Vector3 pos, Quaternion rot)
        {
            Transform result;
            // With a FIFO limit, reaching limitAmount first despawns the oldest spawned instance
            // and removes it from the SpawnPool's own spawned list. Example: limitAmount 5 with 5
            // spawned drops to 4, and the new spawn brings the count back to 5.
            if (limitInstances && limitFIFO && _spawned.Count >= limitAmount)
            {
                Transform firstIn = _spawned[0];
                if (logMessages) Debug.Log(string.Format(
                    "SpawnPool {0} ({1}): LIMIT REACHED! FIFO=True. Calling despawning for {2}...",
                    spawnPool.poolName, prefab.name, firstIn
                ));
                this.DespawnInstance(firstIn);
                spawnPool._spawned.Remove(firstIn);
            }

            if (_despawned.Count == 0)
            {
                result = this.SpawnNew();		// New instance
            }
            else
            {
                // Reuses the first despawned instance, in the order that DespawnInstance appended
                // them.
                result = _despawned[0];
                _despawned.RemoveAt(0);
                _spawned.Add(result);

                if (result == null)
                {
                    // This should not happen, but at least stop the server with a useful
                    // debug/error message.
                    throw new MissingReferenceException(
                        "Make sure you didn't delete a despawned instance directly.");
                }
                if (logMessages)
                {
                    Debug.Log(
                        string.Format(
                            "SpawnPool {0} ({1}): respawning '{2}'.",
                            spawnPool.poolName, prefab.name, result.name
                        ));
                }
                // Only reused instances get their position, rotation and scale set here; SpawnNew
                // handles new instances.
                result.position = pos;
                result.rotation = rot;
                result.localScale = Vector3.one;
            }
            CaculateLastOperation();
            return result;
        }
    }
}
