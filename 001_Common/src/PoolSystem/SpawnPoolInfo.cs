using UnityEngine;
using System.Collections.Generic;

namespace PoolSystem
{
    /// <summary>
    /// Records information about SpawnPools loaded in memory.
    /// </summary>
    public class SpawnPoolInfo : MonoBehaviour
    {
        /// <summary>
        /// The SpawnPool to record information about.
        /// </summary>
        public SpawnPool pool;

        /// <summary>
        /// Records the number of spawns by the SpawnPool.
        /// </summary>
        public struct Stats
        {
            /// <summary>
            /// The total number of spawns.
            /// </summary>
            public int Created;
        }

        /// <summary>
        /// Collects spawning stats about the given SpawnPool.
        /// </summary>
        /// <param name="info">SpawnPoolInfo instance to collect information about.</param>
        /// <returns>Struct containing total number of spawns.</returns>
        public static Stats EditorGetStats(SpawnPoolInfo info)
        {
            // Stats is left unassigned here. C# accepts returning it only because its single field
            // Created is set below, so any field added to Stats must be assigned here too.
            Stats stats;

            // This reads the SpawnPool on the same GameObject, not the public pool field, which
            // none of these helpers use.
            SpawnPool sp = info.gameObject.GetComponent<SpawnPool>();
            stats.Created = sp.Count;
            return stats;
        }

        /// <summary>
        /// Collects information about the currently active spawns in the SpawnPoolInfo instance specified.
        /// </summary>
        /// <param name="info">SpawnPoolInfo instance to collect information about.</param>
        /// <returns>A string containing information about the number of Spawns currently active.</returns>
        public static string EditorGetActive(SpawnPoolInfo info)
        {
            List<string> formatted = new List<string>();
            List<PrefabPool> prefabPools = info.gameObject.GetComponent<SpawnPool>().PrefabPools;
            // Each pool gets a header line even when nothing is spawned. For example, pool Bullet
            // with one spawned Bullet(Clone) gives "Bullet:" and then "  Bullet(Clone)".
            for (int i = 0; i < prefabPools.Count; i++)
            {
                formatted.Add( string.Format("{0}:", prefabPools[i].prefabPoolName) );
                List<Transform> spawned = prefabPools[i]._spawned;
                for (int j = 0; j < spawned.Count; j++)
                {
                    formatted.Add( string.Format("  {0}", spawned[j].name) );
                }
            }
            // With no PrefabPools this returns an empty string, not null.
            return string.Join("\n", formatted.ToArray());
        }

        /// <summary>
        /// Collects information about the SpawnPool's PrefabPools.
        /// </summary>
        /// <param name="info">SpawnPoolInfo instance to collect information about.</param>
        /// <returns>A string containing all the PrefabPools currently loaded into the SpawnPoolInfo instance.</returns>
        public static string EditorGetPrefab(SpawnPoolInfo info)
        {
            SpawnPool pool = info.gameObject.GetComponent<SpawnPool>();
            List<string> formatted = new List<string>();
            List<PrefabPool> prefabPools = pool.PrefabPools;
            for (int i = 0; i < prefabPools.Count; i++)
            {
                // One pool name per line, in PrefabPools order, with no trailing newline.
                formatted.Add( string.Format("{0}", prefabPools[i].prefabPoolName) );
            }
            return string.Join("\n", formatted.ToArray());
        }

        /// <summary>
        /// Collects information about the number of Spawned but inactive (despawned) GameObjects contained within
        /// the SpawnPool.
        /// </summary>
        /// <param name="info">SpawnPoolInfo instance to collect information about.</param>
        /// <returns>A string containing the information collected.</returns>
        public static string EditorGetInActive(SpawnPoolInfo info)
        {
            List<string> formatted = new List<string>();
            List<PrefabPool> prefabPools = info.gameObject.GetComponent<SpawnPool>().PrefabPools;
            // This uses the same layout as EditorGetActive, but lists the parked instances in
            // _despawned instead of the live ones.
            for (int i = 0; i < prefabPools.Count; i++)
            {
                formatted.Add( string.Format("{0}:", prefabPools[i].prefabPoolName) );
                List<Transform> despawned = prefabPools[i]._despawned;
                for (int j = 0; j < despawned.Count; j++)
                {
                    formatted.Add( string.Format("  {0}", despawned[j].name) );
                }
            }
            return string.Join("\n", formatted.ToArray());
        }
    }

}
