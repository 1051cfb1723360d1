using System;
using System.Collections.Generic;
using UnityEngine;

namespace PoolSystem
{
   // This derived Pool will set the size to zero.
   [Serializable]
   public class SetScalePrefabPool : PrefabPool
   {
      public SetScalePrefabPool(Transform prefab) : base(prefab) { }


      // Set to no-scale-size, instead of cache position.
      internal override bool DespawnInstance(Transform xform)
      {
         if (logMessages)
            Debug.Log(string.Format("SpawnPool {0} ({1}): Despawning '{2}'",
               this.spawnPool.poolName, this.prefab.name, xform.name));

         // Remove the instance
         _spawned.Remove(xform);
         // Appended at the end, and reuse takes index 0, so the instance despawned longest ago is
         // reused first.
         _despawned.Add(xform);

         // Hide the instance by shrinking it to zero size.
         xform.localScale = Vector3.zero;

         StartCullAbove();

         return true;
      }


      // ask for a re-size when spawning
      internal override Transform SpawnInstance(Vector3 pos, Quaternion rot)
      {
         // If limitFIFO is enabled, should we despawn the oldest instance?
         if (limitInstances && limitFIFO && _spawned.Count >= limitAmount)
         {
            // Re-despawn the oldest spawned instance. 
            Transform firstSpawnedInstance = _spawned[0];
            if (logMessages)
               Debug.Log(string.Format("SpawnPool {0} ({1}): LIMIT REACHED! FIFO=True. " +
                  "Calling despawning for {2}...",
                  this.spawnPool.poolName, this.prefab.name, firstSpawnedInstance));
            this.DespawnInstance(firstSpawnedInstance);

            // DespawnInstance updates only this pool's lists, so the evicted instance is removed
            // from the SpawnPool-level record here.
            spawnPool._spawned.Remove(firstSpawnedInstance);
         }

         Transform instance;
         // Grab an instance.
         if (_despawned.Count == 0)
         {
            // If there are none, spawn a new one.
            instance = SpawnNew();
         }
         else
         {
            // If the FIFO eviction above ran while no other instances were despawned, this picks
            // that evicted instance straight back up.
            instance = _despawned[0];
            _despawned.RemoveAt(0);
            _spawned.Add(instance);

            if (instance == null)
               throw new MissingReferenceException("Make sure you didn't delete a despawned " +
                  "instance directly.");

            if (logMessages)
               Debug.Log(string.Format("SpawnPool {0} ({1}): respawning '{2}'.",
                  this.spawnPool.poolName, this.prefab.name, instance.name));

            // Apply retrieved instance transformations.
            instance.SetPositionAndRotation(pos, rot);
            // Undoes the zero scale set on despawn; a reused instance always comes back at unit
            // scale.
            instance.localScale = Vector3.one;
         }
         return instance;
      }

   }
}
