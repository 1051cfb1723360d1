using System.Collections;
using System.Collections.Generic;
using AssetBundleSystem;
using UnityEngine;

namespace PoolSystem
{
    /// <summary>
    /// The instances of one prefab in a SpawnPool: the spawned ones and the despawned ones kept for
    /// re-use. This base pool hides a despawned instance by deactivating it; the subclasses hide it
    /// otherwise. With cullDespawned, despawned instances above cullAbove are destroyed after
    /// cullDelay seconds, at most cullMaxPerPass each cullDelay seconds; a spawn within the last
    /// spawnCullDelay seconds puts the cull off, unless more than spawnCullDelayAbove instances are
    /// despawned. With cullSelfWhenEmpty, a pool left with no instance at all leaves its SpawnPool.
    /// </summary>
    [System.Serializable]
    public class PrefabPool
    {
        public Transform prefab;
        public GameObject prefabGO;
        public string prefabPoolName;

        public int preloadAmount;

        public bool limitInstances;
        public int limitAmount = 100;
        public bool limitFIFO;

        // The same defaults as PrefabPoolConfig's.
        public bool cullDespawned = true;
        public int cullAbove;
        public int cullDelay = 30;
        public int cullMaxPerPass = 5;
        public bool cullSelfWhenEmpty = true;
        public int spawnCullDelay = 3;
        public int spawnCullDelayAbove = 5;

        public bool logMessages;

        [System.NonSerialized]
        public bool isIntialized;

        /// <summary>When this pool last spawned (Time.realtimeSinceStartup); 0 before the first spawn.</summary>
        [System.NonSerialized]
        public float lastSpawnTime;

        internal List<Transform> _spawned = new List<Transform>();
        internal List<Transform> _despawned = new List<Transform>();

        internal bool cullingActive;
        internal Coroutine cullCoroutine;
        internal WaitForSeconds cullInstanceWait;

        private IAssetRef m_AssetRef;

        public PrefabPool(Transform prefab)
        {
            this.prefab = prefab;
            prefabGO = prefab.gameObject;
        }

        public PrefabPool()
        {
        }

        public SpawnPool spawnPool { get; internal set; }

        /// <summary>Applies the settings (called once they are all set).</summary>
        public void Init()
        {
            isIntialized = true;
            cullInstanceWait = Yielders.GetWaitForSeconds(cullDelay);
        }

        /// <summary>Keeps the asset the prefab comes from loaded as long as this pool lives.</summary>
        public void SetAssetRef(IAssetRef assetRef)
        {
            if (assetRef != null)
            {
                assetRef.Retain();
            }
            if (m_AssetRef != null)
            {
                m_AssetRef.Release();
            }
            m_AssetRef = assetRef;
        }

        /// <summary>Re-uses a despawned instance or makes a new one, placed at pos and rot at unit
        /// scale and active; null when limitInstances is reached without limitFIFO.</summary>
        internal virtual Transform SpawnInstance(Vector3 pos, Quaternion rot)
        {
            if (limitInstances && _spawned.Count >= limitAmount)
            {
                if (!limitFIFO)
                {
                    if (logMessages)
                    {
                        Debug.Log(string.Format("SpawnPool {0} ({1}): LIMIT REACHED! Not creating new instances!", spawnPool.poolName, prefab.name));
                    }
                    return null;
                }
                Transform firstIn = _spawned[0];
                DespawnInstance(firstIn);
                spawnPool._spawned.Remove(firstIn);
            }

            Transform instance;
            if (_despawned.Count == 0)
            {
                instance = SpawnNew(pos, rot);
            }
            else
            {
                instance = _despawned[0];
                _despawned.RemoveAt(0);
                _spawned.Add(instance);
                if (instance == null)
                {
                    throw new MissingReferenceException("Make sure you didn't delete a despawned instance directly.");
                }
                instance.SetPositionAndRotation(pos, rot);
            }
            instance.localScale = Vector3.one;
            instance.gameObject.SetActive(true);
            CaculateLastOperation();
            return instance;
        }

        /// <summary>Keeps the instance for re-use, deactivated, and starts the cull.</summary>
        internal virtual bool DespawnInstance(Transform xform)
        {
            if (logMessages)
            {
                Debug.Log(string.Format("SpawnPool {0} ({1}): Despawning '{2}'", spawnPool.poolName, prefab.name, xform.name));
            }
            _spawned.Remove(xform);
            _despawned.Add(xform);
            xform.gameObject.SetActive(false);
            StartCullAbove();
            return true;
        }

        /// <summary>A new instance of the prefab where the prefab stands, listed as spawned.</summary>
        internal Transform SpawnNew()
        {
            return SpawnNew(prefab.position, prefab.rotation);
        }

        internal Transform SpawnNew(Vector3 pos, Quaternion rot)
        {
            Transform parent = spawnPool.dontReparent ? null : spawnPool.group;
            Transform instance = Object.Instantiate(prefab, pos, rot, parent);
            if (logMessages)
            {
                Debug.Log(string.Format("SpawnPool {0} ({1}): Spawned new instance '{2}'.", spawnPool.poolName, prefab.name, instance.name));
            }
            _spawned.Add(instance);
            return instance;
        }

        /// <summary>Makes preloadAmount instances at once and keeps them despawned.</summary>
        internal void PreloadInstances()
        {
            while (_spawned.Count + _despawned.Count < preloadAmount)
            {
                Transform instance = SpawnNew();
                _spawned.Remove(instance);
                _despawned.Add(instance);
                instance.gameObject.SetActive(false);
            }
        }

        internal void CaculateLastOperation()
        {
            lastSpawnTime = Time.realtimeSinceStartup;
        }

        internal void StartCullAbove()
        {
            if (cullDespawned && !cullingActive && _despawned.Count > cullAbove)
            {
                cullingActive = true;
                cullCoroutine = spawnPool.StartCoroutine(CullDespawned());
            }
        }

        internal IEnumerator CullDespawned()
        {
            yield return cullInstanceWait;
            while (_despawned.Count > cullAbove)
            {
                if (Time.realtimeSinceStartup - lastSpawnTime < spawnCullDelay && _despawned.Count <= spawnCullDelayAbove)
                {
                    yield return cullInstanceWait;
                    continue;
                }
                for (int i = 0; i < cullMaxPerPass && _despawned.Count > cullAbove; i++)
                {
                    DestroyOldestDespawned();
                }
                if (logMessages)
                {
                    Debug.Log(string.Format("SpawnPool {0} ({1}): culled to {2} despawned instances", spawnPool.poolName, prefab.name, _despawned.Count));
                }
                if (_despawned.Count > cullAbove)
                {
                    yield return cullInstanceWait;
                }
            }
            cullingActive = false;
            CullSelfIfEmpty();
        }

        /// <summary>Destroys despawned instances, oldest first: cullCount of them, or all for a negative
        /// count.</summary>
        public void ClearDespawned(int cullCount)
        {
            int count = cullCount < 0 ? _despawned.Count : Mathf.Min(cullCount, _despawned.Count);
            for (int i = 0; i < count; i++)
            {
                DestroyOldestDespawned();
            }
            CullSelfIfEmpty();
        }

        internal int totalCount
        {
            get { return _spawned.Count + _despawned.Count; }
        }

        private void DestroyOldestDespawned()
        {
            Transform instance = _despawned[0];
            _despawned.RemoveAt(0);
            if (instance != null)
            {
                Object.Destroy(instance.gameObject);
            }
        }

        private void CullSelfIfEmpty()
        {
            if (cullSelfWhenEmpty && totalCount == 0 && spawnPool != null)
            {
                spawnPool.RemovePrefabPool(this);
            }
        }

        /// <summary>Destroys every instance and lets go of the asset (the pool is removed).</summary>
        internal void SelfDestruct()
        {
            foreach (Transform instance in _despawned)
            {
                if (instance != null)
                {
                    Object.Destroy(instance.gameObject);
                }
            }
            _despawned.Clear();
            foreach (Transform instance in _spawned)
            {
                if (instance != null)
                {
                    Object.Destroy(instance.gameObject);
                }
            }
            _spawned.Clear();
            SetAssetRef(null);
        }
    }
}
