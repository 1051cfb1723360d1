using System.Collections.Generic;
using UnityEngine;

namespace PoolSystem
{
    /// <summary>
    /// A named pool of instances (PoolManager.Pools[poolName]), one PrefabPool a prefab. Spawn
    /// re-uses a despawned instance of the prefab or makes one; a prefab spawned for the first time
    /// gets a PrefabPool from prefabPoolCreator. Instances live under group unless dontReparent.
    /// The creators come from PoolSystemLocator.spawnPoolCreator by prefabPoolType and
    /// pooledAssetType. PrefabPools set up here take their cull settings from prefabPoolConfig; a
    /// pool added with a preloadAmount makes that many instances at once.
    /// </summary>
    public class SpawnPool : MonoBehaviour
    {
        public string poolName = "";

        public bool dontReparent;

        /// <summary>The pool is left out when PoolManager clears the pools used longest ago.</summary>
        public bool dontGC;

        public PrefabPoolType prefabPoolType;

        public PooledAssetType pooledAssetType;

        public PrefabPoolConfig prefabPoolConfig = new PrefabPoolConfig();

        public PrefabPoolCreator prefabPoolCreator;

        public PooledAssetCreator pooledAssetCreator;

        internal List<Transform> _spawned = new List<Transform>();

        private readonly List<PrefabPool> m_PrefabPools = new List<PrefabPool>();

        private readonly Dictionary<string, PrefabPool> m_PrefabPoolsByName = new Dictionary<string, PrefabPool>();

        public Transform group { get; private set; }

        public List<PrefabPool> PrefabPools
        {
            get { return m_PrefabPools; }
        }

        /// <summary>The number of spawned instances.</summary>
        public int Count
        {
            get { return _spawned.Count; }
        }

        private void Awake()
        {
            group = transform;
            if (string.IsNullOrEmpty(poolName))
            {
                poolName = name;
            }
            SpawnPoolCreator creator = PoolSystemLocator.spawnPoolCreator ?? new SpawnPoolCreator();
            if (prefabPoolCreator == null)
            {
                prefabPoolCreator = creator.GetPrefabPoolCreator(prefabPoolType);
            }
            if (pooledAssetCreator == null)
            {
                pooledAssetCreator = creator.GetPooledAssetCreator(pooledAssetType);
            }
            PoolManager.Pools.Add(poolName, this);
        }

        private void OnDestroy()
        {
            SpawnPool registered;
            if (PoolManager.Pools.TryGetValue(poolName, out registered) && registered == this)
            {
                PoolManager.Pools.Remove(poolName);
            }
            foreach (PrefabPool prefabPool in m_PrefabPools)
            {
                prefabPool.SetAssetRef(null);
            }
        }

        /// <summary>Gives the pool this SpawnPool's cull settings.</summary>
        public void SetupPrefabPool(PrefabPool prefabPool)
        {
            prefabPool.spawnPool = this;
            prefabPoolConfig.SetupPrefabPool(prefabPool);
        }

        /// <summary>Adds the pool (named by prefabPoolName) and preloads its instances.</summary>
        public void CreatePrefabPool(PrefabPool prefabPool)
        {
            if (GetPrefabPool(prefabPool.prefab) != null)
            {
                Debug.LogWarningFormat("SpawnPool {0}: a PrefabPool for {1} exists already", poolName, prefabPool.prefab.name);
                return;
            }
            prefabPool.spawnPool = this;
            if (!prefabPool.isIntialized)
            {
                prefabPool.Init();
            }
            m_PrefabPools.Add(prefabPool);
            if (!string.IsNullOrEmpty(prefabPool.prefabPoolName))
            {
                m_PrefabPoolsByName[prefabPool.prefabPoolName] = prefabPool;
            }
            prefabPool.PreloadInstances();
        }

        internal void RemovePrefabPool(PrefabPool prefabPool)
        {
            if (!m_PrefabPools.Remove(prefabPool))
            {
                return;
            }
            PrefabPool byName;
            if (prefabPool.prefabPoolName != null && m_PrefabPoolsByName.TryGetValue(prefabPool.prefabPoolName, out byName) && byName == prefabPool)
            {
                m_PrefabPoolsByName.Remove(prefabPool.prefabPoolName);
            }
            foreach (Transform instance in prefabPool._spawned)
            {
                _spawned.Remove(instance);
            }
            prefabPool.SelfDestruct();
        }

        public PrefabPool GetPrefabPool(string prefabPoolName)
        {
            PrefabPool prefabPool;
            m_PrefabPoolsByName.TryGetValue(prefabPoolName, out prefabPool);
            return prefabPool;
        }

        private PrefabPool GetPrefabPool(Transform prefab)
        {
            foreach (PrefabPool prefabPool in m_PrefabPools)
            {
                if (prefabPool.prefab == prefab)
                {
                    return prefabPool;
                }
            }
            return null;
        }

        /// <summary>The prefab of the pool named prefabPoolName, or null.</summary>
        public Transform GetPrefab(string prefabPoolName)
        {
            PrefabPool prefabPool = GetPrefabPool(prefabPoolName);
            return prefabPool != null ? prefabPool.prefab : null;
        }

        public bool GetPrefab(string prefabPoolName, out Transform prefab)
        {
            prefab = GetPrefab(prefabPoolName);
            return prefab != null;
        }

        public Transform Spawn(Transform prefab)
        {
            return Spawn(prefab, Vector3.zero, Quaternion.identity);
        }

        /// <summary>An instance of the prefab at pos and rot, at unit scale; null when the prefab's
        /// pool is at its limit.</summary>
        public Transform Spawn(Transform prefab, Vector3 pos, Quaternion rot)
        {
            PrefabPool prefabPool = GetPrefabPool(prefab);
            if (prefabPool == null)
            {
                prefabPool = prefabPoolCreator(prefab);
                prefabPool.prefabPoolName = prefab.name;
                SetupPrefabPool(prefabPool);
                CreatePrefabPool(prefabPool);
            }
            Transform instance = prefabPool.SpawnInstance(pos, rot);
            if (instance != null)
            {
                _spawned.Add(instance);
            }
            return instance;
        }

        /// <summary>Takes the instance back into its prefab's pool for re-use.</summary>
        public void Despawn(Transform instance)
        {
            PrefabPool prefabPool = FindSpawnedPool(instance);
            if (prefabPool == null)
            {
                Debug.LogErrorFormat("SpawnPool {0}: {1} was not spawned by this pool", poolName, instance.name);
                return;
            }
            _spawned.Remove(instance);
            prefabPool.DespawnInstance(instance);
        }

        /// <summary>Despawn, and move the instance under parent.</summary>
        public void Despawn(Transform instance, Transform parent)
        {
            Despawn(instance);
            instance.SetParent(parent);
        }

        public void DespawnAll()
        {
            foreach (Transform instance in _spawned.ToArray())
            {
                Despawn(instance);
            }
        }

        /// <summary>Forgets a spawned instance that is being destroyed.</summary>
        public void RemoveFromSpawned(Transform instance)
        {
            _spawned.Remove(instance);
            PrefabPool prefabPool = FindSpawnedPool(instance);
            if (prefabPool != null)
            {
                prefabPool._spawned.Remove(instance);
            }
        }

        private PrefabPool FindSpawnedPool(Transform instance)
        {
            foreach (PrefabPool prefabPool in m_PrefabPools)
            {
                if (prefabPool._spawned.Contains(instance))
                {
                    return prefabPool;
                }
            }
            return null;
        }

        /// <summary>Destroys despawned instances of every pool (cullCount a pool, all for a negative
        /// count); with cullSelf, pools left with nothing spawned are removed.</summary>
        internal void ClearDespawned(int cullCount, bool cullSelf)
        {
            foreach (PrefabPool prefabPool in m_PrefabPools.ToArray())
            {
                prefabPool.ClearDespawned(cullCount);
                if (cullSelf && prefabPool._spawned.Count == 0)
                {
                    RemovePrefabPool(prefabPool);
                }
            }
        }
    }
}
