/*
 * Keeps the global table of SpawnPools by name and offers helpers that cull their despawned
 * instances, including one that clears the least recently spawned prefab pools first.
 */
using System.Collections.Generic;
using UnityEngine;
namespace PoolSystem
{
    public static class PoolManager
    {
        public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict();

        /// <summary>
        /// Throws KeyNotFoundException, rather than returning null, when no pool has the given
        /// name.
        /// </summary>
        public static SpawnPool GetSpawnPool(string name)
        {
            SpawnPool returnValue = null;

            if (Pools.TryGetValue(name, out returnValue) == false)
            {
                throw new KeyNotFoundException(string.Format("GetSpawnPool unable to find SpawnPool {0}", name));
            }
            return returnValue;
        }


        public static void ClearDespawned(int cullCount)
        {
            Pools.ClearDespawned(cullCount);
        }

        public static void ForceClearDespawned()
        {
            Pools.ForceClearDespawned();
        }

        public static void ForceClearDespawned(int cullCount, bool cullSelf, string[] cullSelfPoolNames = null)
        {
            Pools.ForceClearDespawned(cullCount, cullSelf, cullSelfPoolNames);
        }

        /// <summary>
        /// A reused scratch list that is emptied at the end of each search.
        /// </summary>
        private static List<PrefabPool> s_ReleasePools = new List<PrefabPool>(64);
        /// <summary>
        /// Pools flagged dontGC, and prefab pools whose lastSpawnTime is below float.Epsilon, are
        /// skipped. The rest are sorted oldest first, and the first releaseCount of them have their
        /// despawned instances cleared. Example: releaseCount 10 with 3 candidates clears 3, and a
        /// releaseCount of 0 or less clears none.
        /// </summary>
        public static void SearchOldPrefabPoolAndClear(int releaseCount)
        {
            var enm = Pools.GetEnumerator();
            while (enm.MoveNext())
            {
                var pool = enm.Current.Value;
                // All cache do not GC
                if (pool.dontGC)
                {
                    continue;
                }
                foreach (var prefabPool in pool.PrefabPools)
                {
                    if (prefabPool.lastSpawnTime < float.Epsilon)
                    {
                        continue;
                    }
                    s_ReleasePools.Add(prefabPool);

                }
            }
            s_ReleasePools.Sort(SortPrefabPoolByTime);
            releaseCount = releaseCount > s_ReleasePools.Count ? s_ReleasePools.Count : releaseCount;
            for (int i = 0; i < releaseCount; i++)
            {
                s_ReleasePools[i].ClearDespawned(-1);
            }
            s_ReleasePools.Clear();
        }

        /// <summary>
        /// Sorts by ascending lastSpawnTime, so the pool idle the longest comes first.
        /// </summary>
        private static int SortPrefabPoolByTime(PrefabPool a, PrefabPool b)
        {
            if (a.lastSpawnTime < b.lastSpawnTime)
            {
                return -1;
            }
            else if (a.lastSpawnTime > b.lastSpawnTime)
            {
                return 1;
            }
            return 0;
        }
    }
}
