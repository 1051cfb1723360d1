/*
 * Loads assets out of asset bundles in coroutines hosted on one lazily created, persistent loader
 * object, and hands each result to a caller callback with a reference to its bundle. The
 * single-asset loaders first look up the bundle in AssetCacheManager by bundle name. On a miss
 * they wait on a request from AssetBundleCacheManager, cache the bundle, then load the asset
 * synchronously or asynchronously. Bundles are held with Retain while work is in progress and
 * given back with AutoRelease. GameObject results can be queued in pooled handlers that a
 * processor runs a limited number per frame.
 */
using PoolSystem;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.U2D;
using UpdateSystem;
using Common;

namespace AssetBundleSystem.Loader
{
    /// <summary>
    /// Holds one finished load (args, prefab, reference) so the caller's callback can run later
    /// than the load itself. Execute replays the stored values into the callback, and OnRecycle
    /// gives back the hold on the reference and empties the instance.
    /// </summary>
    public class AssetInstantiateHandler<T> where T : UnityEngine.Object
    {
        public LoadAssetRefCallback<T> callback;
        public object[] args;
        public T prefab;
        public IAssetRef assetRef;

        public void Intialize(LoadAssetRefCallback<T> callback)
        {
            this.callback = callback;
        }

        public void Execute()
        {
            callback(args, prefab, assetRef);
        }

        /// <summary>
        /// The AutoRelease balances the Retain taken in OnLoad. Every field is cleared so a pooled
        /// instance carries nothing into its next use. assetRef is used without a null check, so
        /// this must only run after OnLoad has stored a reference.
        /// </summary>
        public void OnRecycle()
        {
            assetRef.AutoRelease();
            callback = null;
            args = null;
            prefab = null;
            assetRef = null;
        }
    }

    public class AssetInstantiateHandlerGameObject : AssetInstantiateHandler<GameObject>
    {
        /// <summary>
        /// Has the LoadAssetRefCallback&lt;GameObject&gt; signature, so it can replace the caller's
        /// callback. Retaining here keeps the reference held while the handler waits in the
        /// processor queue, which may be several frames.
        /// </summary>
        public void OnLoad(object[] key, GameObject prefab, IAssetRef assetRef)
        {
            assetRef.Retain();
            this.args = key;
            this.prefab = prefab;
            this.assetRef = assetRef;
            AssetLoader.assetGameObjectInstantiateProcessor.AddHandler(this);
        }

        /// <summary>
        /// Handlers are reused through this shared pool, so each Spawn should be matched by exactly
        /// one Recycle.
        /// </summary>
        static Pools.ObjectPool<AssetInstantiateHandlerGameObject> pool = new Pools.ObjectPool<AssetInstantiateHandlerGameObject>(null, null, 16);

        /// <summary>
        /// A pooled instance comes back with its fields emptied by OnRecycle. Only the callback is
        /// set here; args, prefab and reference arrive in OnLoad.
        /// </summary>
        public static AssetInstantiateHandlerGameObject Spawn(LoadAssetRefCallback<GameObject> callback)
        {
            AssetInstantiateHandlerGameObject ret = pool.Get();
            ret.Intialize(callback);
            return ret;
        }

        /// <summary>
        /// OnRecycle must run before the instance goes back to the pool, because it reads assetRef
        /// and a reused instance could otherwise be overwritten first.
        /// </summary>
        public void Recycle()
        {
            OnRecycle();
            pool.Recycle(this);
        }
    }

    /// <summary>
    /// Runs queued GameObject load callbacks spread over frames, limited per frame by count and time
    /// </summary>
    public class AssetGameObjectInstantiateProcessor : MonoBehaviour
    {
        /// <summary>
        /// Handlers run in the order their loads completed.
        /// </summary>
        Queue<AssetInstantiateHandlerGameObject> m_Requests = new Queue<AssetInstantiateHandlerGameObject>();

        /// <summary>
        /// Both limits are read from the performance settings on each access, so changes take
        /// effect on the next frame.
        /// </summary>
        public static int instantiateHitMaxCount { get { return AssetBundleSystemLocator.performanceSetting.gameObjectInstantiateMaxCount; } }
        public static double instantiateHitMaxTime { get { return AssetBundleSystemLocator.performanceSetting.gameObjectInstantiateMaxTime; } }

        public void AddHandler(AssetInstantiateHandlerGameObject req)
        {
            m_Requests.Enqueue(req);
        }

        /// <summary>
        /// Drains the queue until the count or time limit is hit, leaving the rest for later
        /// frames. At least one handler runs on any frame with a non-empty queue, even with a limit
        /// of zero. Example: max count 2 and 7 queued handlers give 2, 2, 2 and 1 over four frames,
        /// unless the time limit stops a frame earlier.
        /// </summary>
        void Update()
        {
            if (m_Requests.Count == 0)
                return;
            int hitCount = 0;
            double startTime = DateTime.Now.TimeOfDay.TotalMilliseconds;
            double deltaTime = 0;
            int gameObjectInstantiateMaxCount = instantiateHitMaxCount;
            double gameObjectInstantiateMaxTime = instantiateHitMaxTime;
            while (m_Requests.Count > 0)
            {
                // Elapsed time is measured before running this iteration's handler. The time check
                // therefore covers only the handlers finished before it, and one more handler
                // always runs after the budget is first seen as spent.
                deltaTime = DateTime.Now.TimeOfDay.TotalMilliseconds - startTime;
                hitCount++;
                var handler = m_Requests.Dequeue();
                handler.Execute();
                // The callback runs while the reference is still retained. Recycle then gives that
                // hold back and returns the handler to the pool.
                handler.Recycle();
                if (hitCount >= gameObjectInstantiateMaxCount || deltaTime > gameObjectInstantiateMaxTime)
                {
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Load resource
    /// </summary>
    public class AssetLoader : MonoBehaviour
    {

        #region temporaryvarible

        /// <summary>
        /// Passed as the typename argument of the sprite loaders.
        /// </summary>
        private const string SPRITE_TYPENAME = "@s";

        #endregion
        /// <summary>
        /// Both processors are assigned only inside GetInstance, so they are null until the loader
        /// has first been created.
        /// </summary>
        public static AssetPoolLoadRequestProcessor assetPoolLoadRequestProcessor { private set;get;}
        public static AssetGameObjectInstantiateProcessor assetGameObjectInstantiateProcessor { private set; get; }
        /// <summary>
        /// Incremented at the start of each load coroutine.
        /// </summary>
        public static int s_loaded_count = 0;
        public static int s_assetload_count = 0;
        private static AssetLoader m_Instance = null;
        /// <summary>
        /// Gates the error log for a missing bundle request in the pre-load, asset, list and shader
        /// loaders. The sprite-atlas and combine loaders log that case regardless.
        /// </summary>
        public static bool enableLoadErrorLog;
        
        /// <summary>
        /// Created on first use. The object survives scene loads and is parented under the manager
        /// root. Both processors are added to the same object, so every coroutine started here and
        /// the throttled GameObject callbacks live on it.
        /// </summary>
        public static AssetLoader GetInstance()
        {
            if (m_Instance == null)
            {
                GameObject objAssetLoader = new GameObject("AssetLoader");
                m_Instance = objAssetLoader.AddComponent<AssetLoader>();
                GameObject.DontDestroyOnLoad(objAssetLoader);
                objAssetLoader.transform.SetParent(ManagerRoot.GetRoot(), false);

                assetPoolLoadRequestProcessor = objAssetLoader.AddComponent<AssetPoolLoadRequestProcessor>();
                assetGameObjectInstantiateProcessor = objAssetLoader.AddComponent<AssetGameObjectInstantiateProcessor>();
            }
            return m_Instance;
        }


	    public static void LoadAssetAsGameObject(object[] args, string assetbundleName, string assetName, bool syncLoad,
            int cacheGroup, LoadAssetRefCallback<GameObject> callback, Action needDownloadCallback = null, eABLoadPriority priority=eABLoadPriority.eMid )
	    {
            if (string.IsNullOrEmpty(assetbundleName))
                return;

            AssetLoader loader = GetInstance();
            // A negative max count turns throttling off, so the caller's callback runs straight
            // from the coroutine. Otherwise it goes through a pooled handler and runs from the
            // processor's Update on a later frame.
            if (AssetGameObjectInstantiateProcessor.instantiateHitMaxCount >= 0)
            {
                // The pooled handler's OnLoad replaces the caller's callback. The real callback is
                // stored inside the handler and fired by the processor.
                callback = AssetInstantiateHandlerGameObject.Spawn(callback).OnLoad;
            }
            loader.StartCoroutine(loader._LoadAsset(args, assetbundleName, assetName, syncLoad, cacheGroup, callback, needDownloadCallback, priority));
        }

        public static void LoadAssetSpriteAndAltas(object[] args, string assetbundleName, string assetName, bool syncLoad,
            bool cache, LoadAssetRefCallback<Sprite> callback, bool reserved = true)
	    {
	        if (string.IsNullOrEmpty(assetbundleName) || string.IsNullOrEmpty(assetName))
            {
                return;
            }

            // cacheGroup 1 is non-negative, so the sprite loader looks in the bundle cache before
            // requesting the bundle.
            int cacheGroup = 1;
            AssetLoader loader = GetInstance();
            loader.StartCoroutine(loader.LoadSpriteFromSpriteAtlas_Impl(args, assetbundleName, assetName, syncLoad,
                                                               cacheGroup, callback, SPRITE_TYPENAME));
        }

        public static void LoadAssetAltas(object[] args, string assetbundleName, bool syncLoad,
            LoadAssetRefArrayCallback<Sprite> callback)
        {
            // No empty-name check here. Unlike LoadAssetList, a null or empty bundle name reaches
            // the coroutine.
            AssetLoader loader = GetInstance();
            loader.StartCoroutine(loader._LoadAssetSpriteList(args, assetbundleName, syncLoad, callback));
        }

        /// <summary>
        /// According to ABPackInfo json cache, obtain the sprite resources in the AB package, only one resource can be obtained
        /// </summary>
        /// <param name="assetName"> the resource name you want</param>
        /// <param name="callback"></param>
        public static void LoadAssetSpriteFromAtlas(object[] args,string assetName , bool syncLoad, bool cache, LoadAssetRefCallback<Sprite> callback , bool reserved = true)
        {
            if (string.IsNullOrEmpty(assetName))
            {
                return;
            }

            AssetLoader loader = GetInstance();
            // The requested name is first mapped through SpriteConfig. The bundle is then looked
            // up by the mapped name, which is also the name searched for in the atlas.
            assetName = Common.Singleton<SpriteConfig>.Instance().GetMapAssetName(assetName);
            string abName = Common.Singleton<SpriteConfig>.Instance().LookupSprite(assetName);
            if (null == abName)
            {
                // No bundle is known for the sprite, so the callback is never called for this
                // request.
                Debug.LogErrorFormat("unable to load icon {0}", assetName);
                return;
            }

            var combineProcessor = CombineUtils.TextureCombineLocatorMono.Instance;
            int cacheGroup = 1;
            // Three cases. If a combined sprite is cached, the callback runs synchronously inside
            // this call. If the sprite should be combined, the combine coroutine loads and
            // combines it. Otherwise, or when combining is off, the plain atlas loader is used.
            if (AtlasConfig.kUsingCopyTexture && combineProcessor.enabledSpriteCombine)
            {
                CombineUtils.SpriteCache cache_combined;
                var combineState = combineProcessor.IsSpriteCombined(assetName, out cache_combined);
                if (combineState == CombineUtils.SpriteCombineState.isCached)
                {
                    // Retain and AutoRelease are paired as on the other cache-hit paths. The
                    // callback receives the combined atlas as its reference, not the source
                    // bundle.
                    cache_combined.spriteAtlas.Retain();
                    cache_combined.spriteAtlas.AutoRelease();
                    callback(args, cache_combined.sprite, cache_combined.spriteAtlas);
                }
                else if (combineState == CombineUtils.SpriteCombineState.shouldCombine)
                {
                    loader.StartCoroutine(loader.LoadSpriteFromSpriteSheetCombine_Impl(args, abName, assetName,
                        syncLoad, cacheGroup, callback, SPRITE_TYPENAME, eABLoadPriority.eMid));
                }
                else
                {
                    LoadAssetSpriteFromAtlas_Impl(args, abName, assetName, syncLoad, cacheGroup, callback);
                }
            }
            else
            {
                LoadAssetSpriteFromAtlas_Impl(args, abName, assetName, syncLoad, cacheGroup, callback);
            }
        }

        /// <summary>
        /// Always passes the middle priority and the sprite type name. The cacheGroup chosen by the
        /// caller decides whether the bundle cache is consulted.
        /// </summary>
        static void LoadAssetSpriteFromAtlas_Impl(object[] args, string assetbundleName, string assetName, bool syncLoad,int cacheGroup , LoadAssetRefCallback<Sprite> callback)
        {
            AssetLoader loader = GetInstance();
            loader.StartCoroutine(loader.LoadSpriteFromSpriteAtlas_Impl(args, assetbundleName, assetName, syncLoad,
                cacheGroup, callback, SPRITE_TYPENAME, eABLoadPriority.eMid));
        }


        /// <summary>
	    /// New interface
	    /// </summary>
        public static void LoadAssetSprite(object[] args,string assetbundleName, string assetName, bool syncLoad,
            bool cache, LoadAssetRefCallback<Sprite> callback, bool reserved = true)
        {
	        LoadAssetSpriteAndAltas(args, assetbundleName, assetName, syncLoad, cache, callback, reserved);
	    }
		

		/// <summary>
		/// load assetbundle asset
		/// </summary>
		/// <param name="assetbundleName"> assetbundle name</param>
		/// <param name="assetName">asset name</param>
		/// <param name="syncLoad">sysn load</param>
		/// <param name="cacheGroup">cacheStrategy</param>
		/// <param name="callback"></param>
		public static void LoadAsset<T>(object[] args, string assetbundleName, string assetName, bool syncLoad, int cacheGroup , LoadAssetRefCallback<T> callback, Action needDownloadCallback = null, eABLoadPriority priority=eABLoadPriority.eMid) where T:UnityEngine.Object
        {
	        if (string.IsNullOrEmpty(assetbundleName))
                return;

            AssetLoader loader = GetInstance();
            // No throttling wrapper is applied here. The callback runs from the coroutine after an
            // end-of-frame wait, even for GameObject types.
            loader.StartCoroutine(loader._LoadAsset(args, assetbundleName, assetName, syncLoad, cacheGroup, callback, needDownloadCallback, priority));
        }

        /// <summary>
        /// load assetbundle asset
        /// </summary>
        /// <param name="assetbundleName"> assetbundle name</param>
        /// <param name="syncLoad">sysn load</param>
        /// <param name="callback"></param>
        public static void LoadAssetList<T>(object[] args , string assetbundleName,  bool syncLoad,LoadAssetRefArrayCallback<T> callback) where T : UnityEngine.Object
        {
            if (string.IsNullOrEmpty(assetbundleName))
                return;

            AssetLoader loader = GetInstance();
            // The list loaders never look in the asset cache. They always request the bundle, then
            // cache it.
            loader.StartCoroutine(loader._LoadAssetList(args, assetbundleName, syncLoad, callback));
        }

        public static void LoadAssetShaders(object[] args,string assetbundleName, int countForFrame, LoadAssetRefArrayCallback<Shader> callback)
        {
            if (string.IsNullOrEmpty(assetbundleName))
                return;

            AssetLoader loader = GetInstance();
            // countForFrame sets how many shaders are loaded before yielding to the next frame.
            loader.StartCoroutine(loader._LoadAssetShaders(args, assetbundleName, countForFrame, callback));
        }


        #region preload assetsbundle prepared as soon as loading
        //  preload
        public static void PreLoadAsset(object[] args, string assetbundleName, string assetName, bool syncLoad, int cacheGroup, PreLoadAssetRefCallback callback , eABLoadPriority priority = eABLoadPriority.eMid)
        {
            if (string.IsNullOrEmpty(assetbundleName))
                return;

            AssetLoader loader = GetInstance();
            loader.StartCoroutine(loader._PreLoadAsset(args, assetbundleName, assetName, syncLoad, cacheGroup, callback, priority));
        }
        /// <summary>
        /// Hands the caller the bundle reference, not an asset. A cache hit that already holds the
        /// asset, or a main asset when no name is given, calls back in the same frame with no
        /// yield. On a miss the bundle is loaded and cached, but the named asset itself is not
        /// loaded. If the request reports an error, the callback is not called.
        /// </summary>
        internal IEnumerator _PreLoadAsset(object[] args, string assetbundleName, string assetName, bool syncLoad,
            int cacheGroup, PreLoadAssetRefCallback callback , eABLoadPriority priority)
        {
            s_loaded_count++;

            // The bundle name is used as the cache key, so requests for different assets in one
            // bundle share a cache entry.
            string prefabid = assetbundleName;

            float logBeginTime = 0;
            if (Common.GameLogger.sLogIO||UpdateSystem.UpdateDefines.IsLogBundle)
            {
                logBeginTime = Time.realtimeSinceStartup;
                Debug.LogFormat("LoadAsset Begin {0} {1} {2}", assetbundleName, assetName, logBeginTime);
            }

            AssetBundleRef assetBundleRef = null;
            if (assetbundleName != null)
            {
                UnityEngine.Object asset = null;
                AssetBundleLoadRequestBase request = null;
                bool noname = string.IsNullOrEmpty(assetName);

                assetBundleRef = PoolSystem.AssetCacheManager.GetCachedAsset(prefabid);
                if (assetBundleRef != null)
                {
                    // With no asset name, the bundle's main asset counts as the hit. A main asset
                    // that was cached but has since been destroyed is cleared, and the cached
                    // bundle is handed to the callback below.
                    if (noname)
                    {
                        asset = assetBundleRef.mainAsset;
                        if (null != asset)
                        {
                            assetBundleRef.Retain();
                            assetBundleRef.AutoRelease();
                            callback(args, assetBundleRef);
                            yield break;
                        }
                        else
                        {
                            assetBundleRef.ClearMainAsset();
                        }
                    }
                    else if (assetBundleRef.GetAsset(assetName, out asset))
                    {
                        assetBundleRef.Retain();
                        assetBundleRef.AutoRelease();
                        callback(args, assetBundleRef);
                        yield break;
                    }
                    // A cached bundle that lacks the asset is retained here. The AutoRelease before
                    // the callback balances it.
                    assetBundleRef.Retain();
                }

                // Only reached on a cache miss. A cached bundle without the asset skips loading
                // and goes straight to the callback, holding the extra Retain taken above.
                if (assetBundleRef == null)
                {
                    bool needDownload = false;
                    request = AssetBundleCacheManager.LoadAssetBundleAsync(assetbundleName, priority, syncLoad, out needDownload);
                    if (request == null)
                    {
                        if (enableLoadErrorLog )
                        {
                            Debug.LogError("Failed AssetBundleLoadAssetOperation from the AssetBundle " + assetbundleName + ".");
                        }
                        // A null reference tells the caller no request could be created.
                        callback(args, null);
                        yield break;
                    }

                    yield return request;
                    if (!string.IsNullOrEmpty(request.error))
                    {
                        request.AutoRelease();
                        yield break;
                    }
                    assetBundleRef = request.MainAssetBundle;
                    // The Retain keeps the fresh bundle held while it is cached. It is balanced by
                    // the AutoRelease just before the callback.
                    assetBundleRef.Retain();
                    AssetCacheManager.CachingAsset(prefabid, assetBundleRef);

                }
                // The request is released once the bundle is held through its own reference.
                // request stays null on the cache-hit path.
                if (request != null)
                    request.AutoRelease();
                assetBundleRef.AutoRelease();
                callback(args, assetBundleRef);
            }
        }
        #endregion


        /// <summary>
        /// Resolves one typed asset from a bundle. Cache hits that already hold the asset call back
        /// after an end-of-frame wait. Otherwise the bundle is taken from the cache or loaded, then
        /// the asset is loaded and recorded on the bundle reference. If the asset cannot be loaded,
        /// a warning is logged and the callback is not called.
        /// </summary>
        internal IEnumerator _LoadAsset<T>(object[] args, string assetbundleName, string assetName, bool syncLoad, int cacheGroup, LoadAssetRefCallback<T> callback, Action needDownloadCallback , eABLoadPriority priority) where T:UnityEngine.Object
        {
            s_loaded_count++;
            string prefabid = assetbundleName;
            float loadtime = 0;
            if (Common.GameLogger.sLogIO||UpdateSystem.UpdateDefines.IsLogBundle)
            { 
                loadtime = Time.realtimeSinceStartup;
                Debug.LogFormat("LoadAsset Begin {0} {1} {2}", assetbundleName, assetName, loadtime);
            }
          
            if (assetbundleName != null)
            {
                T asset = null;
                AssetBundleLoadRequestBase request = null;
                bool noname = string.IsNullOrEmpty(assetName);

                AssetBundleRef assetRef = PoolSystem.AssetCacheManager.GetCachedAsset(prefabid);
                if(assetRef != null)
                {
                    if (noname)
                    {
                        // asset is null both when the stored main asset was destroyed and when it
                        // is not a T. Either way the stored main asset is cleared and loaded again
                        // below.
                        asset = assetRef.mainAsset as T;
                        if (null != asset)
                        {
                            assetRef.Retain();
                            assetRef.AutoRelease();
                            // Even on a hit, this yield moves the callback out of the caller's own
                            // stack. StartCoroutine runs the coroutine synchronously only up to
                            // its first yield.
                            yield return Yielders.EndOfFrame;
                            callback(args, asset, assetRef);
                            yield break;
                        }
                        else
                        {
                            assetRef.ClearMainAsset();
                        }
                    }
                    else 
                    if (assetRef.GetAsset(assetName, out asset))
                    {
                        assetRef.Retain();
                        assetRef.AutoRelease();
                        yield return Yielders.EndOfFrame;
                        callback(args, asset, assetRef);
                        yield break;
                    }
                    // Held while the missing asset is loaded from the cached bundle. Balanced by
                    // the AutoRelease after loading.
                    assetRef.Retain();
                }
                
                if (assetRef == null)
                {
                    bool needDownload = false;
                   request = AssetBundleCacheManager.LoadAssetBundleAsync(assetbundleName, priority, syncLoad, out needDownload );
                    if (request == null)
                    {
                        if (enableLoadErrorLog)
                        {
                            Debug.LogError("Failed AssetBundleLoadAssetOperation from the AssetBundle " + assetbundleName + ".");
                        }
                            yield break;
                    }

                    // Fires before waiting on the request, and only when the manager reported that
                    // the bundle must be downloaded.
                    if (needDownload && null != needDownloadCallback)
                    {
                        needDownloadCallback();
                    }
                            
                    yield return request;
                    if(!string.IsNullOrEmpty(request.error))
                    {
                        request.AutoRelease();
						yield break;
                    }
                    assetRef = request.MainAssetBundle;
                    assetRef.Retain();
                    PoolSystem.AssetCacheManager.CachingAsset(prefabid, assetRef);
                }

                if (syncLoad)
                {
                    // With no asset name, the first name the bundle reports is loaded. That result
                    // is stored as the main asset below, so the next nameless call for this bundle
                    // is a cache hit.
                    if (noname) //assetName == null:  name is the same as bundle
                    {
                        string[] names = assetRef.GetAllAssetNames();
                        asset = assetRef.LoadAsset<T>(names[0]);

                    }
                    else 
                        asset = assetRef.LoadAsset<T>(assetName);
                }
                else
                {
                    
                    if (noname)
                    {
                        string[] names = assetRef.GetAllAssetNames();
                        AssetBundleRequest reqAsset = assetRef.LoadAssetAsync<T>(names[0]);
                        yield return reqAsset;
                        asset = reqAsset.asset as T;
                    }
                    else
                    {
                        AssetBundleRequest reqAsset = assetRef.LoadAssetAsync<T>(assetName);
                        yield return reqAsset;
                        asset = reqAsset.asset as T;

                    }
                }
                
                if (request != null)
                    request.AutoRelease();
                assetRef.AutoRelease();

                // Recording the asset on the bundle reference lets the cache-hit branch above
                // return it later without another load.
                if (asset != null)
                {
                    //cache name for asset
                    if (noname)
                    {
                        assetRef.SetMainAsset(asset);
                    }
                    else
                    {
                        assetRef.AddAsset(assetName, asset);
                    }

                    if (Common.GameLogger.sLogIO||UpdateSystem.UpdateDefines.IsLogBundle || UpdateSystem.UpdateDefines.IsLogLoadAssetEnd)
                    { 
                        Debug.LogFormat("LoadAsset End {0} {1} {2} ({3})", assetbundleName, assetName, Time.realtimeSinceStartup, Time.realtimeSinceStartup - loadtime);
                    }

                    // The wait means the callback always runs at the end of a frame, whether the
                    // asset was loaded synchronously or asynchronously.
                    yield return Yielders.EndOfFrame;
                    callback(args, asset, assetRef);

                }
                else
                {
                    Debug.LogWarningFormat("unable to load asset {0} {1}", assetbundleName, assetName);
                }
            }
        }

        /// <summary>
        /// Finds one sprite inside a bundle that may hold a SpriteAtlas or loose sprites. A
        /// negative cacheGroup skips the cache lookup, but the loaded bundle is still cached. The
        /// bundle stays retained until after the callback, since the AutoRelease comes last.
        /// </summary>
        private IEnumerator LoadSpriteFromSpriteAtlas_Impl(object[] args, string assetbundleName, string assetName,
            bool syncLoad, int cacheGroup, LoadAssetRefCallback<Sprite> callback, string typename, eABLoadPriority priority = eABLoadPriority.eMid)
        {
            string prefabid = assetbundleName;
            s_loaded_count++;
            AssetBundleRef assetRef = null;
            if (assetbundleName != null)
            {
                AssetBundleLoadRequestBase request = null;

                if (cacheGroup >= 0)
                {
                    assetRef = PoolSystem.AssetCacheManager.GetCachedAsset(prefabid);
                    if (assetRef != null)
                    {
                        assetRef.Retain();
                    }
                }
                if (assetRef == null)
                {
                    bool needDownload = false;
                    request = AssetBundleCacheManager.LoadAssetBundleAsync(assetbundleName, priority, syncLoad , out needDownload);
                    if (request == null)
                    {
                        Debug.LogError("Failed AssetBundleLoadAssetOperation from the AssetBundle " + assetbundleName + ".");
                        yield break;
                    }
                    yield return request;
                    if (!string.IsNullOrEmpty(request.error))
                    {
                        request.AutoRelease();
						yield break;
                    }
                    assetRef = request.MainAssetBundle;
                    assetRef.Retain();
                    PoolSystem.AssetCacheManager.CachingAsset(prefabid, assetRef);
                } 

                Sprite asset = null;
                if (syncLoad)
                {
                    // Search order: sprites already recorded on the reference, then the main asset
                    // as a SpriteAtlas, then every Sprite in the bundle matched by name. A sprite
                    // found this way is not recorded on the reference.
                    if (!assetRef.GetAsset(assetName, out asset))
                    {
                        var atlas = assetRef.mainAsset as SpriteAtlas;
                        if (null != atlas)
                        {
                            asset = atlas.GetSprite(assetName);
                        }
                        else
                        {
                            Sprite[] sprites = assetRef.LoadAllAssets<Sprite>();
                            asset = assetRef.LoadSpriteFromArray(assetName, sprites);
                        }
                    }
                }
                else
                {
                    if (!assetRef.GetAsset(assetName, out asset))
                    {
                        AssetBundleRequest reqAsset = assetRef.LoadAllAssetsAsync();
                        yield return reqAsset;
                        // Only the first loaded asset is checked for an atlas. If it is not an
                        // atlas, the sprites among the assets are searched by name.
                        var atlas = reqAsset.allAssets[0] as SpriteAtlas;
                        if (null != atlas)
                        {
                            asset = atlas.GetSprite(assetName);
                        }
                        else
                        {
                            asset = assetRef.LoadSpriteFromArray(assetName, reqAsset.allAssets.OfType<Sprite>().ToArray());
                        }

                    }
                }

                if (request != null)
                    request.AutoRelease();
                // The callback gets the bundle reference, so the sprite's holder is the bundle
                // even when the sprite came from an atlas.
                if (asset != null)
                {
                    callback(args, asset, assetRef);
                }
                else
                {
                    Debug.LogWarningFormat("unable to load asset {0} {1}", assetbundleName, assetName);
                }
                assetRef.AutoRelease();
            }
        }

        /// <summary>
        /// Loads every sprite in a bundle at high priority with no cache lookup. The bundle is
        /// cached, and the reference passed to the callback is not retained here.
        /// </summary>
        private IEnumerator _LoadAssetSpriteList(object[] args, string assetbundleName, bool syncLoad, LoadAssetRefArrayCallback<Sprite> callback)
        {
            string prefabid = assetbundleName;
            s_loaded_count++;
            if (assetbundleName != null)
            {

                Sprite[] asset = null;
                AssetBundleRef holder = null;
                AssetBundleLoadRequestBase request = null;
                if (asset == null)
                {
                    bool needDownload = false;
                    request = AssetBundleCacheManager.LoadAssetBundleAsync(assetbundleName, eABLoadPriority.eHigh, syncLoad, out needDownload);
                    if (request == null)
                    {
                        if (enableLoadErrorLog)
                        {
                            Debug.LogError("Failed AssetBundleLoadAssetOperation from the AssetBundle " + assetbundleName + ".");
                        }
                        yield break;
                    }
                    yield return request;
                    if (!string.IsNullOrEmpty(request.error))
                    {
                        request.AutoRelease();
						yield break;
                    }
                    holder = request.MainAssetBundle;
                    PoolSystem.AssetCacheManager.CachingAsset(prefabid, holder);
                }
                


                if (syncLoad)
                {
                    // In the synchronous path the main asset is checked for an atlas. The
                    // asynchronous path below checks the first loaded asset instead.
                    var atlas = holder.mainAsset as SpriteAtlas;
                    if (null != atlas)
                    {
                        // The array is sized to the atlas's sprite count so GetSprites can fill it
                        // completely.
                        asset = new Sprite[atlas.spriteCount];
                        atlas.GetSprites(asset);
                    }
                    else
                    {
                        asset = holder.LoadAllAssets<Sprite>();
                    }

                }
                else
                {
                    AssetBundleRequest reqAsset = holder.LoadAllAssetsAsync();
                    yield return reqAsset;
                    var atlas = reqAsset.allAssets[0] as SpriteAtlas;
                    if (null != atlas)
                    {
                        asset = new Sprite[atlas.spriteCount];
                        atlas.GetSprites(asset);
                    }
                    else
                    {
                        // Without an atlas, only the Sprite objects among all loaded assets are
                        // kept. Other asset types are filtered out.
                        asset = reqAsset.allAssets.OfType<Sprite>().ToArray();
                    }
                }

                if (request != null)
                    request.AutoRelease();

                if (asset != null)
                {
                    callback(args, asset, holder);
                }
                else
                {
                    Debug.LogWarningFormat("unable to load asset {0}", assetbundleName);
                }
            }
        }

        /// <summary>
        /// Loads every asset of type T from a bundle at high priority with no cache lookup. The
        /// bundle is cached under its name, and the bundle reference is handed to the callback.
        /// </summary>
        private IEnumerator _LoadAssetList<T>(object[] args, string assetbundleName, bool syncLoad, LoadAssetRefArrayCallback<T> callback)  where T: UnityEngine.Object
        {
            string prefabid = assetbundleName;
            s_loaded_count++;
            if (assetbundleName != null)
            {

                T[] asset = null;
                AssetBundleRef holder = null;
                AssetBundleLoadRequestBase request = null;
                if (asset == null)
                {
                    bool needDownload = false;
                    request = AssetBundleCacheManager.LoadAssetBundleAsync(assetbundleName, eABLoadPriority.eHigh , syncLoad, out needDownload);
                    if (request == null)
                    {
                        if (enableLoadErrorLog)
                        {
                            Debug.LogError("Failed AssetBundleLoadAssetOperation from the AssetBundle " + assetbundleName + ".");
                        }
                        yield break;
                    }
                    yield return request;
                    if (!string.IsNullOrEmpty(request.error))
                    {
                        request.AutoRelease();
						yield break;
                    }
                    holder = request.MainAssetBundle;
                    PoolSystem.AssetCacheManager.CachingAsset(prefabid, holder);
                }


                if (syncLoad)
                {
                    asset = holder.LoadAllAssets<T>();

                }
                else
                {
                    AssetBundleRequest reqAsset = holder.LoadAllAssetsAsync<T>();
                    yield return reqAsset;
                    // The result is filtered again by type, so the array holds only T instances.
                    asset = reqAsset.allAssets.OfType<T>().ToArray();
                }

                if (request != null)
                    request.AutoRelease();

                if (asset != null)
                {
                    callback(args, asset, holder);
                }
                else
                {
                    Debug.LogWarningFormat("unable to load asset {0}", assetbundleName);
                }
            }
        }


        /// <summary>
        /// The bundle is always requested synchronously at high priority. Shaders are loaded one by
        /// one, yielding a frame after each countForFrame of them, and all non-null shaders go to
        /// the callback in one array.
        /// </summary>
        private IEnumerator _LoadAssetShaders(object[] args, string assetbundleName, int countForFrame, LoadAssetRefArrayCallback<Shader> callback)
        {
            string prefabid = assetbundleName;
            s_loaded_count++;
            if (assetbundleName != null)
            {
                bool needDownload = false;
                AssetBundleLoadRequestBase request = AssetBundleCacheManager.LoadAssetBundleAsync(assetbundleName, eABLoadPriority.eHigh, true, out needDownload);
                if (request == null)
                {
                    if (enableLoadErrorLog)
                    {
                        Debug.LogError("Failed AssetBundleLoadAssetOperation from the AssetBundle " + assetbundleName + ".");
                    }
                    yield break;
                }

               yield return request;

                if (!string.IsNullOrEmpty(request.error))
                {
                    request.AutoRelease();
						yield break;
                }

                if (request != null)
                    request.AutoRelease();

                AssetBundleRef holder = request.MainAssetBundle;
                PoolSystem.AssetCacheManager.CachingAsset(prefabid, holder);



                // Holds the bundle through the per-shader loop, which can span frames. Balanced by
                // the AutoRelease after the loop.
                holder.Retain();

                List<Shader> tempList = new List<Shader>();

                string[] assetNames = holder.GetAllAssetNames();

               

                for (int i = 0; i < assetNames.Length; i++)
                {
                    Shader asset = holder.LoadAsset<Shader>(assetNames[i]);
                    if (asset != null)
                    {
                        tempList.Add(asset);
                    }
                    // With countForFrame 3, frame breaks come after indices 2, 5 and 8, so three
                    // shaders are loaded per frame.
                    if ((i + 1) % countForFrame == 0)
                    {
                        yield return new WaitForEndOfFrame();
                    }
                    Shader.WarmupAllShaders();
                }

                holder.AutoRelease();

                Shader[] shaderArray  = tempList.ToArray();

                if (shaderArray != null)
                {
                    callback(args, shaderArray, holder);
                }
                else
                {
                    Debug.LogWarningFormat("unable to load asset {0}", assetbundleName);
                }
            }
        }


        /// <summary>
        /// preload
        /// </summary>
        /// <param name="assetbundleName"> assetbundle name</param>
        /// <param name="assetName">asset name</param>
        public static void Preload(string assetbundleName, string assetName)
        {
            // Loads a prefab synchronously at low priority only to fill the caches. It goes
            // through LoadAssetAsGameObject, so throttling and the handler's Retain and release
            // still apply.
            int cacheGroup = 0;

            LoadAssetAsGameObject(null, assetbundleName, assetName, true , cacheGroup, DOPreload, null, eABLoadPriority.eLow);
        }


        /// <summary>
        /// Intentionally empty. The loaded asset and bundle stay recorded in the caches by the load
        /// itself.
        /// </summary>
        static void DOPreload(object[] args, GameObject prefab, IAssetRef assetRef)
        {

        }


        /// <summary>
        /// load synchronous assetBundle asset
        /// </summary>
        /// <param name="assetBundleName"></param>
        /// <param name="assetName"></param>
        /// <returns></returns>
        public static T LoadAssetFromFile<T>(string assetBundleName, string assetName) where T:UnityEngine.Object
        {
	        // Loads synchronously from the file the cache manager resolves, without coroutines or
	        // the asset cache. A blank asset name returns the first T in the bundle. If the bundle
	        // file fails to load, default(T) is returned.
	        T result = default(T);
            bool needLoadFromLocalPath = false;
	        UpdateSystem.AssetBundleInfo assetinfo = null;
	        var filename = AssetBundleCacheManager.Instance.SearchAssetbundleURL(assetBundleName, out needLoadFromLocalPath, out assetinfo);
	        assetinfo = null;
			AssetBundle ab = AssetBundle.LoadFromFile(filename);
	        if (ab!=null)
	        {
		        if (string.IsNullOrEmpty(assetName))
		        {
					var array = ab.LoadAllAssets<T>();

					if(array != null && array.Length > 0)
						result = array[0];
		        }
		        else
		        {
			        result = ab.LoadAsset<T>(assetName);
		        }

				// The opened bundle is wrapped in a reference and registered with the cache
				// manager. It is not unloaded here.
				AssetBundleCacheManager.AddToLoaded(AssetBundleRef.Create(assetBundleName,ab));
	        }
	        return result;
        }



        //preload the assetbundle
        public static void PreLoadAssetBundle(string assetbundleName, eABLoadPriority priority)
        {
            var loader = GetInstance();

            loader.StartCoroutine(loader._PreLoadAssetBundle_Impl(assetbundleName, priority));
        }

        /// <summary>
        /// Loads a bundle asynchronously with no callback. Waiting on the request and releasing it
        /// are the only steps, and failure ends the coroutine silently.
        /// </summary>
        IEnumerator _PreLoadAssetBundle_Impl(string assetbundleName, eABLoadPriority priority)
        {
            bool needDownload = false;
            AssetBundleLoadRequestBase req = AssetBundleCacheManager.LoadAssetBundleAsync(assetbundleName, priority, false, out needDownload);
            if (req != null)
            {
                yield return req;
            }
            else
            {
                yield break;
            }

            if (!string.IsNullOrEmpty(req.error))
            {
                req.AutoRelease();
				yield break;
            }

            req.AutoRelease();
        }

        /// <summary>
        /// Loads a raw sprite by name, then has the texture-combine system produce a combined
        /// sprite. The bundle is always requested here, then cached. The callback's reference is
        /// the combined atlas when one was produced, otherwise the source bundle.
        /// </summary>
        IEnumerator LoadSpriteFromSpriteSheetCombine_Impl(object[] args, string assetbundleName, string assetName,
           bool syncLoad, int cacheGroup, LoadAssetRefCallback<Sprite> callback, string typename, eABLoadPriority priority = eABLoadPriority.eMid)
        {
            var processor = CombineUtils.TextureCombineLocatorMono.Instance.spriteTextureCombine;
            string prefabid = assetbundleName;
            s_loaded_count++;
            if (assetbundleName == null)
            {
                yield break;
            }

            bool needDownload = false;
            AssetBundleLoadRequestBase request = AssetBundleCacheManager.LoadAssetBundleAsync(assetbundleName, priority, syncLoad, out needDownload);
            if (request == null)
            {
                Debug.LogError("Failed AssetBundleLoadAssetOperation from the AssetBundle " + assetbundleName + ".");
                yield break;
            }
            yield return request;
            if (!string.IsNullOrEmpty(request.error))
            {
                request.AutoRelease();
				yield break;
            }
            AssetBundleRef assetBundleRef = request.MainAssetBundle;
            // This Retain holds the bundle through the sprite load and the combine step. It is
            // balanced by the AutoRelease just before the callback.
            assetBundleRef.Retain();
            PoolSystem.AssetCacheManager.CachingAsset(prefabid, assetBundleRef);

            Sprite rawSprite = null;
            if (syncLoad)
            {
                rawSprite = assetBundleRef.LoadAsset<Sprite>(assetName);
            }
            else
            {
                AssetBundleRequest reqAsset = assetBundleRef.LoadAssetAsync<Sprite>(assetName);
                yield return reqAsset;
                rawSprite = reqAsset.asset as Sprite;
            }

            if (request != null)
                request.AutoRelease();

            if (rawSprite == null)
            {
                Debug.LogWarningFormat("unable to load asset {0} {1}", assetbundleName, assetName);
                yield break;
            }

            IAssetRef refDepend = null;
            var combineReq = CombineUtils.TextureCombineLocatorMono.Instance.CombineTextureAndGenerateSpriteRequest(rawSprite);
            yield return combineReq;
            var spriteAtlas = combineReq.spriteAtlas;
            var sprite = combineReq.sprite;
            // The atlas and sprite are read before the request is handed back to the combine
            // system, since it may reuse the request once released.
            CombineUtils.TextureCombineLocatorMono.Instance.Release(combineReq);
            if (spriteAtlas!=null)
            {
                spriteAtlas.Retain();
                spriteAtlas.AutoRelease();
                refDepend = spriteAtlas;
            }
            else
            {
                refDepend = assetBundleRef;
            }
            // The callback gets the atlas as its dependency when there is one, so the bundle's own
            // hold can be given up first.
            assetBundleRef.AutoRelease();            
            callback(args, sprite, refDepend);
        }

    }
}
