using System.Collections.Generic;

namespace PoolSystem
{
    /// <summary>
    /// The SpawnPools by name (PoolManager.Pools); each SpawnPool adds itself when it wakes and
    /// leaves when destroyed. The Clear methods destroy despawned instances across the pools; only
    /// the forced ones reach the pools marked dontGC.
    /// </summary>
    public class SpawnPoolsDict : Dictionary<string, SpawnPool>
    {
        /// <summary>Destroys cullCount despawned instances of every PrefabPool (all for -1), but for
        /// the SpawnPools marked dontGC.</summary>
        public void ClearDespawned(int cullCount)
        {
            foreach (SpawnPool pool in new List<SpawnPool>(Values))
            {
                if (!pool.dontGC)
                {
                    pool.ClearDespawned(cullCount, false);
                }
            }
        }

        /// <summary>Destroys every despawned instance.</summary>
        public void ForceClearDespawned()
        {
            ForceClearDespawned(-1, false, null);
        }

        /// <summary>
        /// Destroys cullCount despawned instances of every PrefabPool (all for -1); with cullSelf,
        /// the PrefabPools left with nothing spawned are removed too, in the SpawnPools named in
        /// cullSelfPoolNames (in all of them when it is null).
        /// </summary>
        public void ForceClearDespawned(int cullCount, bool cullSelf, string[] cullSelfPoolNames)
        {
            foreach (SpawnPool pool in new List<SpawnPool>(Values))
            {
                bool poolCullSelf = cullSelf && (cullSelfPoolNames == null || System.Array.IndexOf(cullSelfPoolNames, pool.poolName) >= 0);
                pool.ClearDespawned(cullCount, poolCullSelf);
            }
        }
    }
}
