/*
 * Static front end for spawning pooled GameObjects from asset bundles. SpawnGameObject runs the
 * spawn at once when instantiateHitMaxCount is 0 or less; otherwise it queues an
 * AssetPoolLoadRequest for the per-frame processor. SpawnGameObject_Impl reuses the prefab if the
 * named spawn pool already has it. If not, it loads the asset, creates a PrefabPool for it, spawns
 * an instance and hands back a PooledAsset. s_Cache records, per pool name, the prefab names
 * marked to stay cached; marked prefab pools get reduced culling until they are unmarked. Preload
 * marks a prefab and spawns then despawns one instance so it stays in the pool.
 */
using System;
using System.Collections.Generic;
using PoolSystem;
using UnityEngine;

namespace AssetBundleSystem.Loader
{
    //对InstantiatedPool使用的资源加载类,主要是处理缓存配置
    public static class AssetPoolLoader
    {
        /// <summary>
        /// totalSpawn counts every spawn that is actually run and savedByPrefabPool counts those
        /// served by an existing prefab pool, so their ratio is the reuse rate.
        /// </summary>
        public static int totalSpawn = 0;
        public static int savedByPrefabPool = 0;
        public static int PoolCullDelay = 30;
        /// <summary>
        /// Pool name to the prefab names marked by SetCache. Names are kept even before their
        /// prefab pool exists, so CreatePrefabPool can apply the mark later.
        /// </summary>
        public static Dictionary<string, HashSet<string>> s_Cache = new Dictionary<string, HashSet<string>>();

        private static bool IsPrefabPoolExists(object[] args, string tagname, string prefabName,
            LoadSpawnPoolCallback callback)
        {
            // Returns false when the spawn pool or the prefab is missing; when it returns true,
            // the callback has already run synchronously.
            var sp = PoolManager.GetSpawnPool(tagname);
            if (sp != null)
            {
                Transform prefab;
                if (sp.GetPrefab(prefabName, out prefab))
                {
                    var loc = prefab.transform;
                    Transform go = sp.Spawn(loc, loc.localPosition, loc.localRotation);
                    
                    //Spawn 会把localScale设置为(1,1,1),所以需要重新设置回来
                    go.localScale = prefab.transform.localScale;  
                    
                    //为了兼容旧的PooledGameObjectCreator回调，并且避免产生新的类型，脚本层修改引用，使用原有PooledGameobject
                    callback(args, sp.pooledAssetCreator(sp, go));
                    return true;
                }
            }

            return false;
        }

        //为了不暴露PoolSytem内部代码，为外部提供查询接口
        public static SpawnPool GetSpawnPool(string tagname)
        {
            return PoolManager.GetSpawnPool(tagname);
        }


        //PrefabPool创建
        private static PrefabPool CreatePrefabPool(SpawnPool pool, string prefabName, Transform newPrefab,
            IAssetRef assetRef)
        {
            // A prefab pool is created only if none exists; when it already exists, null is
            // returned and the caller's spawn goes ahead anyway.
            var pp = pool.GetPrefab(prefabName);
            if (!pp)
            {
                //pooManager重要接口,调用此接口来完成prefabPool的创建
                var prefabPool = pool.prefabPoolCreator(newPrefab);

                prefabPool.prefabPoolName = prefabName;
                pool.SetupPrefabPool(prefabPool);
                HashSet<string> keys;
                // Applies a mark made by SetCache or Preload before this prefab pool existed.
                if (s_Cache.TryGetValue(pool.poolName, out keys))
                {
                    if (keys.Contains(prefabName))
                    {
                        //由于创建新的prefabPool导致失效
                        MarkCache(prefabPool);
                    }
                }

                prefabPool.SetAssetRef(assetRef);
                pool.CreatePrefabPool(prefabPool);

                return prefabPool;
            }

            return null;
        }

        //GameObject创建
        public static void SpawnGameObject_Impl(object[] args, string poolname, string assetbundleName,
            string assetName,
            bool syncLoad, LoadSpawnPoolCallback callback, Action needDownloadCallback,
            eABLoadPriority prority = eABLoadPriority.eMid)
        {
            ++totalSpawn;
            // Prefab key: the bundle name alone when assetName is empty, otherwise the bundle name
            // followed directly by the asset name. SetCache builds the same key.
            var prefabName = string.IsNullOrEmpty(assetName) ? assetbundleName : assetbundleName + assetName;
            if (IsPrefabPoolExists(args, poolname, prefabName, callback))
            {
                ++savedByPrefabPool;
                return;
            }

            var cacheTimes = 1;
            LoadAssetRefCallback<GameObject> callbackImp = (input_args, prefab, assetRef) =>
            {
                if (prefab != null)
                {
                    var spawnPool = GetSpawnPool(poolname);
                    var newPrefab = prefab.transform;
                    CreatePrefabPool(spawnPool, prefabName, newPrefab, assetRef);
                    // Spawns from the loaded prefab with its own local position and rotation, the
                    // same as the reuse path.
                    Transform go = spawnPool.Spawn(newPrefab, newPrefab.localPosition, newPrefab.localRotation);
                    //Spawn 会把localScale设置为(1,1,1),所以需要重新设置回来
                    go.localScale = prefab.transform.localScale;  
                    callback(input_args, spawnPool.pooledAssetCreator(spawnPool, go));
                }
                else
                {
                    // On a failed load the callback is not invoked.
                    Debug.LogErrorFormat("unable to spawn {0}", prefabName);
                }
            };

            AssetLoader.LoadAssetAsGameObject(args, assetbundleName, assetName, syncLoad, cacheTimes, callbackImp,
                needDownloadCallback, prority);
        }

        //直接调用此接口
        /// <summary>
        /// 预加载一个资源到对象池
        /// </summary>
        /// <param name="poolname">要加载到的对象池名称</param>
        /// <param name="assetbundleName">资源AB名称</param>
        /// <param name="assetName">资源名称</param>
        public static void Preload(string poolname, string assetbundleName, string assetName)
        {
            // If the prefab pool already exists, SetCache marks it and nothing needs spawning;
            // otherwise one instance is loaded at low priority and despawned by PreloadCallback,
            // and CreatePrefabPool picks up the mark.
            if (SetCache(poolname, assetbundleName, assetName, true))
                return;
            SpawnGameObject(null, poolname, assetbundleName, assetName, true, PreloadCallback, null,
                eABLoadPriority.eLow);
        }

        /// <summary>
        /// The callback receives the bundle name, either at once when the prefab pool exists or
        /// after the preloaded instance has been despawned.
        /// </summary>
        public static void Preload(string poolname, string assetbundleName, string assetName, Action<string> callback)
        {
            if (SetCache(poolname, assetbundleName, assetName, true))
            {
                if (callback != null)
                    callback(assetbundleName);
                return;
            }

            SpawnGameObject(null, poolname, assetbundleName, assetName, true,
                (object[] input_args, PooledAsset asset) =>
                {
                    asset.Despawn();
                    if (callback != null)
                        callback(assetbundleName);
                }, null, eABLoadPriority.eLow);
        }

        /// <summary>
        /// Despawning right away leaves the new instance idle in its pool, ready for the next
        /// Spawn.
        /// </summary>
        public static void PreloadCallback(object[] input_args, PooledAsset asset)
        {
            asset.Despawn();
        }


        /// <summary>
        /// Restores the spawn pool's normal culling settings on each marked prefab pool that still
        /// exists, then forgets all marks for this pool name.
        /// </summary>
        public static void ClearCache(string poolname)
        {
            var sp = GetSpawnPool(poolname);
            HashSet<string> keys;
            if (s_Cache.TryGetValue(sp.poolName, out keys))
            {
                foreach (var i in keys)
                {
                    var pp = sp.GetPrefabPool(i);
                    if (pp != null)
                    {
                        UnMarkCache(sp, pp);
                    }
                }

                s_Cache.Remove(poolname);
            }
        }

        //清除所有tag下预缓存状态的对象
        public static void ClearAllCache()
        {
            // Same as ClearCache for every recorded pool name, followed by one Clear, so the
            // dictionary is not modified while it is being iterated.
            foreach (var i in s_Cache)
            {
                var sp = GetSpawnPool(i.Key);
                foreach (var j in i.Value)
                {
                    var pp = sp.GetPrefabPool(j);
                    if (pp != null)
                    {
                        UnMarkCache(sp, pp);
                    }
                }
            }

            s_Cache.Clear();
        }

        //改变池子中对象的缓存状态,flag为true为预缓存，false为不缓存
        public static bool SetCache(string poolname, string assetbundleName, string assetName, bool flag)
        {
            HashSet<string> keys;
            if (!s_Cache.TryGetValue(poolname, out keys))
            {
                keys = new HashSet<string>();
                s_Cache.Add(poolname, keys);
            }

            var sp = GetSpawnPool(poolname);
            var prefabName = string.IsNullOrEmpty(assetName) ? assetbundleName : assetbundleName + assetName;
            var pp = sp.GetPrefabPool(prefabName);

            if (pp != null)
            {
                if (flag)
                {
                    MarkCache(pp);
                }
                else
                {
                    UnMarkCache(sp, pp);
                }
            }

            if (flag)
            {
                keys.Add(prefabName);
            }
            else
            {
                keys.Remove(prefabName);
            }

            return pp != null;
        }

        //设置此池子暂不清理
        public static void MarkCache(PrefabPool pool)
        {
            // Lowers the cull threshold to 1 and stops the prefab pool from removing itself when
            // empty, so the preloaded asset stays loaded.
            pool.cullAbove = 1;
            pool.cullSelfWhenEmpty = false;
        }

        public static void UnMarkCache(SpawnPool sp, PrefabPool pp)
        {
            // Copies the spawn pool's configured values back, then calls StartCullAbove so the
            // restored threshold takes effect.
            pp.cullAbove = sp.prefabPoolConfig.cullAbove;
            pp.cullSelfWhenEmpty = sp.prefabPoolConfig.cullSelfWhenEmpty;
            pp.StartCullAbove();
        }

        //对外提供pool清理Update()操作
        public static void PoolAssetCleanup()
        {
        }

        //测试接口
        public static PrefabPool GetPrefabPoolByName(string spawnPoolName, string prefabPoolName)
        {
            // Returns null when no spawn pool has that name.
            var spawnPool = GetSpawnPool(spawnPoolName);
            if (spawnPool == null)
            {
                return null;
            }

            return spawnPool.GetPrefabPool(prefabPoolName);
        }

        /// <summary>
        /// Entry point for AssetPoolLoadRequest.Execute; it unpacks the request and runs the spawn
        /// directly, without queueing it again.
        /// </summary>
        public static void SpawnGameObject(AssetPoolLoadRequest request)
        {
            SpawnGameObject_Impl(request.args, request.poolname, request.assetbundleName, request.assetName,
                request.syncLoad,
                request.callback, request.needDownloadCallback, request.prority);
        }

        public static void SpawnGameObject(object[] args, string poolname, string assetbundleName, string assetName,
            bool syncLoad, LoadSpawnPoolCallback callback, Action needDownloadCallback,
            eABLoadPriority prority = eABLoadPriority.eMid)
        {
            //当prefab pool已经存在时，并且相同prefab的Spawn次数过多，会引起大规模加载，这里加个限制,通过将request放到队列中，由AssetLoader的Update逐帧处理请求
            if (AssetPoolLoadRequest.instantiateHitMaxCount <= 0)
            {
                SpawnGameObject_Impl(args, poolname, assetbundleName, assetName, syncLoad,
                    callback, needDownloadCallback, prority);
            }
            else
            {
                // On this path the callback runs in a later frame, not during this call.
                AssetLoader.assetPoolLoadRequestProcessor.AddRequest(AssetPoolLoadRequest.Create(args, poolname,
                    assetbundleName, assetName,
                    syncLoad,
                    callback, needDownloadCallback, prority)
                );
            }
        }
    }
}
