/*
 * A PrefabPool whose despawn only logs, moves the instance from the spawned list to the despawned
 * list and triggers StartCullAbove, with internal hooks to restart or stop culling and to change
 * the cull wait.
 */
using UnityEngine;
using System.Collections.Generic;

namespace PoolSystem
{
	[System.Serializable]
	public class SpecialPrefabPool : PrefabPool 
	{
        public delegate void DespawnDelegate(Transform transform, PrefabPool prefabPool);

        public DespawnDelegate despawnDelegate;

		public SpecialPrefabPool(Transform prefab)
            : base(prefab)
		{
		}

        public SpecialPrefabPool()
            : base()
        {
        }

        internal override bool DespawnInstance(Transform xform)
        {
            if (logMessages)
            {
                Debug.Log( string.Format("SpawnPool {0} ({1}): Despawning '{2}'", 
                    spawnPool.poolName, prefab.name, xform.name) );
            }

            // The instance leaves the spawned list before joining the despawned list; this
            // override does no deactivation or reparenting.
            _spawned.Remove(xform);
            _despawned.Add(xform);

            StartCullAbove();

            return true;
        }

        internal void ResetCullDespawnedWaitTime(int waiteTime)
        {
            NewWaitTime(waiteTime);
        }

        internal void StartCullDespawned()
        {
            cullingActive = false;
            StartCullAbove();
        }

        internal void StopCullDespawned()
        {
                spawnPool.StopCoroutine( cullCoroutine );
                cullingActive = false;
        }

        internal void NewWaitTime(int waiteTime)
        {
            // cullDelay and the cached WaitForSeconds are set together so both hold the same delay
            // in seconds, for example 10 gives a ten-second wait.
            cullDelay = waiteTime;
            cullInstanceWait = Yielders.GetWaitForSeconds(waiteTime);
        }
    }

}
