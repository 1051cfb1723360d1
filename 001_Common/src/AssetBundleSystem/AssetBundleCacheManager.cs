/*
 * Finds, loads and keeps track of Unity asset bundles, and models a rotated rectangle used for hit
 * tests. The static Initialize creates the manager's GameObject and its single component, and
 * StartLoading then loads the manifest that supplies dependency lists. SearchAssetbundleURL
 * resolves each bundle name to a local path or a download URL, and caches only local paths.
 * LoadAssetBundleAsync returns either a ready request for a bundle that is already loaded or a
 * shared AssetBundleLoadRequest. Running requests are kept by bundle name, so repeated calls for
 * the same name share one reference-counted request. That request gathers the main bundle and its
 * dependencies through loader callbacks and links them when the last one arrives. Bundles marked
 * static get one extra Retain that lasts until UnMarkStatic or teardown.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System;
using System.Collections;
using System.Text;
using Common;
using AssetBundleSystem.Loader;
using  AssetBundleSystem         ;
using PoolSystem;
using ListDictionary;
using UpdateSystem;
using MessageSystem;
using UnityEngine.Networking;



namespace AssetBundleSystem
{
    /// <summary>
    /// Single component whose instance is stored in s_Instance; the static members work through
    /// that instance.
    /// </summary>
    public class AssetBundleCacheManager : MonoBehaviour
    {
        /// <summary>
        /// Returns the same registry as loadedAssetBundles.
        /// </summary>
        public ListDictionary.IDObjectDictionary<AssetBundleRef> AssetBundleCache
        {
            get
            {
                return m_LoadedAssetBundles;
            }
        }
        public ListDictionary.IDObjectDictionary<AssetBundleRef> loadedAssetBundles
        {
            get
            {
                return m_LoadedAssetBundles;
            }
        }
        public static GameObject SelfGameObject
        {
            get
            {
                return s_SelfGameObject;
            }
        }
        private static GameObject s_SelfGameObject;
        //dependence data
        protected AssetBundleManifest m_AssetBundleManifest = null;


        /// <summary>
        /// Set by the static Initialize, and read by every static method here, so a static call
        /// made before Initialize dereferences null.
        /// </summary>
        private static AssetBundleCacheManager s_Instance;

        /// <summary>
        /// Combined with bundle names through Path.Combine in SearchAssetbundleURL, so both
        /// directories must be set before the first search.
        /// </summary>
        public static string StreamingPath { get; set; }
        public static string WritableFilePath { get; private set; }

        /// <summary>
        /// Set to false by Initialize and to true at the end of OnDestroy; OnDeleteAssetBundleRef
        /// does nothing while it is true.
        /// </summary>
        public static bool isDestroyed { get; set; }

        public static AssetBundleManifest AssetBundleManifestObject { get { return s_Instance.m_AssetBundleManifest; } set { s_Instance.m_AssetBundleManifest = value; } }

        //测试开关：强制所有资源都来自本地包和可写目录
        public static bool isFullGameForTest { get; set; }

        /// <summary>
        /// Registry of loaded bundle refs, addressable both by id and by index; AddToLoaded treats
        /// a false result from AddItem as a duplicate id.
        /// </summary>
        internal ListDictionary.IDObjectDictionary<AssetBundleRef> m_LoadedAssetBundles = new  ListDictionary.IDObjectDictionary<AssetBundleRef>();
        
        /// <summary>
        /// Dependency lists per bundle name, filled lazily from the manifest or set directly by
        /// SetDependencies; Initialize replaces it.
        /// </summary>
        private Dictionary<string, string[]> m_Dependencies = new Dictionary<string, string[]>();
        
        //save file search result
        private Dictionary<string, string> m_AssetBundlePathCache = new Dictionary<string, string>();
        /// <summary>
        /// 静态资源名字
        /// </summary>
        private Dictionary<string, AssetBundleRef> m_StaticAssetBundleRef = new Dictionary<string, AssetBundleRef>();

        public Dictionary<string, AssetBundleRef> StaticAssetBundleRef
        {
            get { return m_StaticAssetBundleRef; }
        }

        /// <summary>
        /// Requests still in progress, keyed by bundle name; a second load of the same name retains
        /// and returns the stored request instead of starting another.
        /// </summary>
        private Dictionary<string, AssetBundleLoadRequestBase> m_RunningAssetBundleLoadRequest = new Dictionary<string, AssetBundleLoadRequestBase>();
        
        //Empty array.
        private string[] m_nullDependencies = new string[0];
        
        public static bool logDownload { get; set; }

        /// <summary>
        /// Static, so the instance property logMode and every instance share a single setting.
        /// </summary>
        private static LogMode s_LogMode = LogMode.JustErrors;

        [SerializeField]
        public LogMode logMode
        {
            get
            {
                return s_LogMode;
            }
            set
            {
                s_LogMode = value;
            }
        }

        public enum LogMode
        {
            All,
            JustErrors,
        }

        public enum LogType
        {
            Info,
            Warning,
            Error,
            Important,
        }

        /// <summary>
        /// Error, Warning and Important messages are always written; Info is written only in
        /// LogMode.All, so Log(LogType.Info, "x") prints nothing under JustErrors.
        /// </summary>
        internal static void Log(LogType logType, string text)
        {
            if (logType == LogType.Error)
            {
                Debug.LogError("[AssetBundleManager] " + text);
            }
            else if (logType == LogType.Warning)
            {
                Debug.LogWarning("[AssetBundleManager] " + text);
            }
            else if (logType == LogType.Important)
            {
                Debug.Log("[AssetBundleManager] " + text);
            }
            else if (s_LogMode == LogMode.All)
            {
                Debug.Log("[AssetBundleManager] " + text);
            }
        }

        /// <summary>
        /// Must run before StartLoading or any static member that uses s_Instance; AddComponent
        /// runs the new component's Awake, which attaches the asset caches.
        /// </summary>
        public static IEnumerator Initialize()
        {
            GameObject selfGo = new  GameObject("AssetBundleCache");
            DontDestroyOnLoad(selfGo);

            selfGo.transform.SetParent(ManagerRoot.GetRoot(), false);
            s_SelfGameObject = selfGo;
            s_Instance = selfGo.AddComponent<AssetBundleCacheManager>();
            AssetBundleCacheManager.isDestroyed = false;
            Debug.Log("AssetBundleCacheManager Initialize");

      
            yield return null;
        }

         /// <summary>
         /// Reads the manifest bundle name from app config, passing the platform name as the second
         /// argument, and returns the instance coroutine without running it, so the caller has to
         /// iterate it.
         /// </summary>
         public static IEnumerator StartLoading()
        {
            var manifestName = AppDataModel.AppConfig_GetString("manifest_assetbundle_name", Common.Utility.GetPlatformName());// 在xml里面配置

            return AssetBundleCacheManager.s_Instance.Initialize(manifestName);
        }


        public static void SetAssetBundleWritablePath(string absolutePath)
        {
            WritableFilePath = absolutePath;
        }
        public static void SetAssetBundleStreamingPath(string absolutePath)
        {
            StreamingPath = absolutePath;
        }


        /// <summary>
        /// Loads the manifest bundle either by web request or from a file, keeps its
        /// AssetBundleManifest, and unloads the bundle itself. If no path is found or the download
        /// fails, the manifest stays as it was and dependency lookups fall back to empty arrays.
        /// </summary>
        public IEnumerator Initialize(string manifestAssetBundleName)
        {
            
            while (!Caching.ready)
                yield return null;
            
            Log(LogType.Important, "AssetBundleCache Initialize begin");

            // Both caches are rebuilt, so paths and dependency lists resolved before the manifest
            // load are looked up again.
            m_AssetBundlePathCache = new Dictionary<string, string>();
            m_Dependencies = new Dictionary<string, string[]>();
            

            bool needDownload = false;
            UpdateSystem.AssetBundleInfo assetBundleInfo;

            string path = SearchAssetbundleURL(manifestAssetBundleName, out needDownload, out assetBundleInfo);
            if (path == null)
                yield break;

            MsgDispatcher.SendMessage(GlobalEventType.ASSETBUNDLE_INIT, new object[2] { 3, 3});
            AssetBundle manifestab = null;
            if (needDownload)
            {
                // The using block disposes the request after the bundle has been taken from its
                // download handler.
                using (UnityWebRequest www = UnityWebRequestAssetBundle.GetAssetBundle(path))
                {
                    yield return www.SendWebRequest(); 
            
                    if (www.result == UnityWebRequest.Result.Success)
                    {
                         manifestab = DownloadHandlerAssetBundle.GetContent(www);
                    }
                }
            }
            else
            {
                manifestab = AssetBundle.LoadFromFile(path);
            }
            if (manifestab != null)
            {
                m_AssetBundleManifest = manifestab.LoadAsset("AssetBundleManifest") as AssetBundleManifest;
                // Unload(false) frees the bundle but keeps the manifest object already loaded from
                // it.
                manifestab.Unload(false);
            }
            Log(LogType.Important, "AssetBundleCache Initialize end");
        }

        #region helper function
        /// <summary>
        /// Looks in the cache first. With no manifest, the name is cached with the empty array, and
        /// it stays that way until Initialize resets the cache. A null result from the manifest is
        /// returned without being cached.
        /// </summary>
        public string[] GetDependencies(string assetBundleName)
        {
            string[] list;
            if (!m_Dependencies.TryGetValue(assetBundleName, out list))
            {
                if (m_AssetBundleManifest == null)
                {
                    m_Dependencies.Add(assetBundleName, m_nullDependencies);
                    return m_nullDependencies;
                }
                list = m_AssetBundleManifest.GetAllDependencies(assetBundleName);
                if (list == null)
                    return null;
                m_Dependencies.Add(assetBundleName, list);
            }
            return list;
        }

        /// <summary>
        /// Overwrites any cached path with the writable-directory path; later searches return it
        /// without checking that the file exists.
        /// </summary>
        public void SetAssetbundleSearchPath(string assetbundlename)
        {
            m_AssetBundlePathCache[assetbundlename] = Path.Combine(WritableFilePath, assetbundlename);
        }
        #endregion

        /// <summary>
        /// Checks, in order: the path cache, test mode, the update manager's download check, the
        /// streaming assets location, an existing writable file, and finally a fresh download URL.
        /// For example, a bundle the update manager places in streaming assets resolves to
        /// StreamingPath plus its name, and that path is cached for later calls. A bundle with no
        /// local file and no download URL throws.
        /// </summary>
        public string SearchAssetbundleURL(string assetbundlename, out bool needDownload, out UpdateSystem.AssetBundleInfo assetBundleInfo)
        {
            string path = null;

            if (m_AssetBundlePathCache.TryGetValue(assetbundlename, out path))
            {
                UpdateSystem.UpdateDefines.LogBundleMsg("in Cache found bundle {0} path {1}", assetbundlename, path);
                needDownload = false;
                assetBundleInfo = null;
                return path;
            }

            if (isFullGameForTest)
            {
                // 本地目录里面找
                path = Path.Combine(WritableFilePath, assetbundlename);
                if (!File.Exists(path))
                {
                    path = Path.Combine(StreamingPath, assetbundlename);
                }

                UpdateSystem.UpdateDefines.LogBundleMsg("FullGameForTest bundle {0} path {1}", assetbundlename, path);
                m_AssetBundlePathCache.Add(assetbundlename, path);
                needDownload = false;
                assetBundleInfo = null;
                return path;
            }

            UpdateManager mgr = Common.SharedSingletonBehaviour<UpdateManager>.Instance;

            eFileLocation location;
            UpdateSystem.AssetBundleInfo buddleInfo = null;
            // 可写目录已经存在，并且是需要更新模式的
            if (mgr.CheckDownload(assetbundlename, out location, out buddleInfo))
            {
                UpdateSystem.UpdateDefines.LogBundleMsg("final found bundle {0} need download", assetbundlename);
                needDownload = true;
                assetBundleInfo = buddleInfo;

                // This URL is not cached, so every search for this bundle asks the update manager
                // again.
                path = mgr.MakeDownloadURL(buddleInfo);
                this.ShowWWWDownloadNotify(assetbundlename);
                return path;
            }

            // 可写目录不存在或者不需要更新 
            if (location == eFileLocation.eStreamingAsset)
            {
                path = Path.Combine(StreamingPath, assetbundlename);
                m_AssetBundlePathCache.Add(assetbundlename, path);
                UpdateSystem.UpdateDefines.LogBundleMsg("StreamingAsset bundle {0} fullpath is {1}", assetbundlename, path);
                needDownload = false;
                assetBundleInfo = null;
                return path;
            }

            // 本地包里面没有，访问可写目录
            path = Path.Combine(WritableFilePath, assetbundlename);
            if (File.Exists(path))
            {
                UpdateSystem.UpdateDefines.LogBundleMsg("LocalFile bundle {0} fullpath is {1}", assetbundlename, path);
                m_AssetBundlePathCache.Add(assetbundlename, path);
                needDownload = false;
                assetBundleInfo = null;
                return path;
            }

            // save 文件记录数据丢失了，重新下一遍
            mgr.RemoveLocalVersionFileRecord(assetbundlename);

            path = mgr.GetDownloadURL(assetbundlename);
            if (path == null)
            {
                throw new Exception(string.Format("AssetBundleCacheManager:SearchAssetbundleURL no file found {0}!!!", assetbundlename));
            }
            else
            {
                UpdateSystem.UpdateDefines.LogBundleMsg("final found bundle {0} need download", assetbundlename);
                needDownload = true;
                assetBundleInfo = buddleInfo;
                return path;
            }

        }
        private string FindABTranslatorName(string bundleName)
        {
            return AssetBundleSystemLocator.fileNameTranslator.TranslateFileName(bundleName);
        }

        /// <summary>
        /// Only names ending in ".ab" are translated; for example, "ui.bundle" is returned as it
        /// is.
        /// </summary>
        private string ChangeAssetBundleNameToMD5(string bundleName)
        {
            return bundleName.EndsWith(".ab") ? AssetBundleSystemLocator.fileNameTranslator.TranslateFileNameToMD5(bundleName) : bundleName;
        }

        #region unity callback
        /// <summary>
        /// Creates the dynamic group cache and the asset cache on the same GameObject and links
        /// them.
        /// </summary>
        void Awake()
        {

            CachedAssetGroupDynamic groupcache = gameObject.AddComponent<CachedAssetGroupDynamic>();
            AssetCacheManager acc = gameObject.AddComponent<AssetCacheManager>();
            acc.m_CachedAssetGroupDynamic = groupcache;

        }

        /// <summary>
        /// Cancels loads, releases static bundles, then clears the asset cache. isDestroyed is set
        /// last, so OnDeleteAssetBundleRef calls made during these steps still unload and
        /// unregister bundles.
        /// </summary>
        void OnDestroy()
        {
            Debug.Log("AssetBundleCacheManager:OnDestroy");
            ClearLoading();
            ClearStaticAssets();
            ClearCache();
            AssetBundleCacheManager.isDestroyed = true;
        }

        void OnApplicationQuit()
        {

            // Teardown on quit happens only when the application state controller reports "quit".
            if (ApplicationSystem.ApplicationStateController.quitState != "quit")
            {
                return;
            }

            OnDestroy();
        }

        public void OnAppDestroy()
        {
            OnDestroy();
        }
        #endregion

        #region objcache callback
        /// <summary>
        /// A duplicate id is logged and skipped, including the static check. A bundle named static
        /// gets one Retain the first time only; a second registration logs a warning.
        /// </summary>
        internal static void AddToLoaded(AssetBundleRef holder)
        {
            if (!s_Instance.AssetBundleCache.AddItem(holder))
            {
                Log(LogType.Error, "duplicate asset : " + holder.id);
                return;
            }
            if (AssetbundleProperty.IsAssetbundleStatic(holder.id))
            {
                var staticAssetBundleRef = s_Instance.m_StaticAssetBundleRef;
                if (staticAssetBundleRef.ContainsKey(holder.id))
                {
                    Log(LogType.Warning, "duplicate static asset : " + holder.id);
                    return;
                }
                holder.Retain();
                staticAssetBundleRef.Add(holder.id, holder);
            }
        }

        /// <summary>
        /// Returns null when no bundle with that id is registered.
        /// </summary>
        internal static AssetBundleRef GetAssetBundle(string name)
        {
            AssetBundleRef outObj = null;
            s_Instance.AssetBundleCache.TryGetItem(name, out outObj);
            return outObj;
        }

        /// <summary>
        /// Compares by reference and removes the first match only; an item that is not registered
        /// leaves the cache unchanged.
        /// </summary>
        internal static void RemoveFromLoaded(AssetBundleRef item)
        {
            ListDictionary.IDObjectDictionary<AssetBundleRef> cache = s_Instance.AssetBundleCache;

            for (int i = 0; i < cache.Count; ++i)
            {
                if (cache[i] == item)
                {
                    cache.RemoveAt(i);
                    return;
                }
            }
        }
        #endregion

        #region load object
        /// <summary>
        /// One bundle to fetch: its name, the URL or path from SearchAssetbundleURL, and whether
        /// that URL is a download.
        /// </summary>
        public class AssetbundleLoadEntry
        {
            public AssetbundleLoadEntry(string _name, string _url, bool _needDownload)
            {
                name = _name;
                url = _url;
                needDownload = _needDownload;
		    }

            public string name;
            public string url;
            public bool needDownload;
		}


        /// <summary>
        /// Returns a ready AssetBundleLoadOKRequest when the bundle is registered and either
        /// complete or able to complete from registered dependencies. Otherwise it retains and
        /// returns the running request for that name, or creates a new one. needDownload reflects
        /// only the main bundle's search and stays false when the bundle is already registered. A
        /// null URL for the main bundle or any missing dependency returns null.
        /// </summary>
        public static AssetBundleLoadRequestBase LoadAssetBundleAsync(string assetBundleName, eABLoadPriority priority, bool syncLoad, out bool needDownload)
        {
            UpdateSystem.AssetBundleInfo assetBundleInfo = null;
            needDownload= false;

            //check loaded
            IDObjectDictionary<AssetBundleRef> cache = s_Instance.AssetBundleCache;
            bool mainAssetLoaded = false;
            string url = null;
            AssetBundleRef existStaticObj = null;
            // The registry lookup covers any registered bundle, not only static ones.
            cache.TryGetItem(assetBundleName, out existStaticObj);

            if (existStaticObj == null)
            {
                url = s_Instance.SearchAssetbundleURL(assetBundleName, out needDownload, out assetBundleInfo);
                if (url == null)
                    return null;
            }
            else
                mainAssetLoaded = existStaticObj.IsComplete();

            // A registered bundle not yet marked complete still goes through the dependency check
            // below before it is handed out.
            if (!mainAssetLoaded)
            {
                //check loading
                Dictionary<string, AssetBundleLoadRequestBase> runningloads = s_Instance.m_RunningAssetBundleLoadRequest;

                AssetBundleLoadRequestBase abReqBase = null;
                if (!runningloads.TryGetValue(assetBundleName, out abReqBase))
                {
                    string[] dependencies = s_Instance.GetDependencies(assetBundleName);
                    if (dependencies.Length == 0)
                    {
                        //start loading
                        if (existStaticObj != null)
                        {
                            // A registered bundle with no dependencies can be marked complete
                            // immediately.
                            existStaticObj.SetComplete();
                            return AssetBundleLoadOKRequest.Create(existStaticObj, assetBundleName);
                        }
                        else
                        {
                            var missing = Pools.ListPool<AssetbundleLoadEntry>.Get();
                            missing.Add(new AssetbundleLoadEntry(assetBundleName, url, needDownload));

                            AssetBundleLoadRequest handle = AssetBundleLoadRequest.Create(assetBundleName, 0);

                            // Registered before Start, so a call for the same name made while it
                            // loads finds and shares this request.
                            runningloads.Add(assetBundleName, handle);
                            handle.Start(assetBundleName, missing, priority, syncLoad);

                            // Start has already read the count and queued every entry, so the list
                            // can go back to the pool.
                            Pools.ListPool<AssetbundleLoadEntry>.Recycle(missing);
                            return handle;
                        }
                    }
                    else
                    {
                        var loaded = Pools.ListPool<AssetBundleRef>.Get();
                        var missing = Pools.ListPool<AssetbundleLoadEntry>.Get();
                        // Example: main "ui" not registered, dependency "a" registered and "b"
                        // not. The result is loaded=[a] and missing=[b], and "ui" is appended
                        // below, so the request waits for two callbacks.
                        for (int i = 0; i < dependencies.Length; ++i)
                        {
                            string name = dependencies[i];
                            bool dpNeedDownload;
                            UpdateSystem.AssetBundleInfo dpAssetBundleInfo = null;

                            AssetBundleRef abRef = null;
                            cache.TryGetItem(name, out abRef);
                            if (abRef == null)
                            {
                                string dpUrl = s_Instance.SearchAssetbundleURL(name, out dpNeedDownload, out dpAssetBundleInfo);
                                if (dpUrl == null) { return null; }
                                missing.Add(new AssetbundleLoadEntry(name, dpUrl, dpNeedDownload));
                            }
                            else
                                loaded.Add(abRef);
                        }
                        // Every dependency is already registered, so the existing bundle is linked
                        // to them and returned as ready.
                        if (existStaticObj != null && missing.Count == 0)
                        {
                            foreach (var dep in loaded)
                                existStaticObj.AddDependency(dep);
                            existStaticObj.SetComplete();
                            return AssetBundleLoadOKRequest.Create(existStaticObj, assetBundleName);
                        }
                        else
                        {
                            // missing.Count is read before the main bundle is appended and only
                            // sizes the request's dependency list.
                            AssetBundleLoadRequest handle = AssetBundleLoadRequest.Create(assetBundleName, missing.Count);
                            if (existStaticObj != null)
                            {
                                // AddLoaded recognises the main bundle by its id and retains it.
                                handle.AddLoaded(existStaticObj);
                            }
                            else
                            {
                                missing.Add(new AssetbundleLoadEntry(assetBundleName, url, needDownload));
                            }
                            foreach (var dep in loaded)
                            {
                                handle.AddLoaded(dep);
                            }
                            runningloads.Add(assetBundleName, handle);
                            handle.Start(assetBundleName, missing, priority, syncLoad);

                            Pools.ListPool<AssetBundleRef>.Recycle(loaded);
                            Pools.ListPool<AssetbundleLoadEntry>.Recycle(missing);

                            return handle;
                        }
                    }
                }
                else
                {
                    // The caller gets its own reference on the shared request.
                    abReqBase.Retain();
                    return abReqBase;
                }
            }
            else
            {
                return AssetBundleLoadOKRequest.Create(existStaticObj, assetBundleName);
            }
        }

        #endregion

        /// <summary>
        /// Called from AssetBundleLoadRequest.DeleteSelf; removing a name that is not present does
        /// nothing.
        /// </summary>
        public static void RemoveLoading(string name)
        {
            s_Instance.m_RunningAssetBundleLoadRequest.Remove(name);
        }

        public static void ClearCache()
        {
            AssetCacheManager.Clear(true, true);
        }

        /// <summary>
        /// Gives back each extra reference and empties the map, but leaves names marked in
        /// AssetbundleProperty. As a result, a bundle with that name registered later is retained
        /// again.
        /// </summary>
        public static void ClearStaticAssets()
        {
            var staticAssetBundles = s_Instance.m_StaticAssetBundleRef;
            foreach (var item in staticAssetBundles)
            {
                item.Value.Release();
            }

            staticAssetBundles.Clear();
        }

        /// <summary>
        /// Releases sound and memory-manager holdings first. The running requests are copied out
        /// because Release can reach DeleteSelf, which calls RemoveLoading and would change the
        /// dictionary during enumeration. Each request gets one Release, so a request retained by
        /// several callers stays alive.
        /// </summary>
        public void ClearLoading()
        {
            if (Singleton<InstaceDefine>.Instance().SoundInstance != null)
                Singleton<InstaceDefine>.Instance().SoundInstance.ReleaseAll();

            if (MemoryManagerMonoBehaviour.Instance != null)
                MemoryManagerMonoBehaviour.Instance.ReleaseAll();
            List<AssetBundleLoadRequestBase> lstPart = new List<AssetBundleLoadRequestBase>();
            foreach (var item in m_RunningAssetBundleLoadRequest)
            {
                lstPart.Add(item.Value);
            }

            for (int i = 0; i < lstPart.Count;i++ )
            {
                lstPart[i].Release();
            }          
        }

        /// <summary>
        /// Debug text: the count on the first line, then one id per line in registry order.
        /// </summary>
        public static string ShowLoaded()
        {
            StringBuilder strBuilder = new StringBuilder();

            IDObjectDictionary<AssetBundleRef> cache = s_Instance.AssetBundleCache;
            strBuilder.AppendLine("loaded Count=" + cache.Count);

            for (int i = 0; i < cache.Count; ++i)
            {
                strBuilder.AppendLine(cache[i].id);
            }
            return strBuilder.ToString();
        }

        public static string ShowLoading()
        {
            return AssetBundleWWWLoader.Instance.ShowLoading();
        }

        public static string ShowStaticAssets()
        {
            var staticAssetBundleRef = s_Instance.m_StaticAssetBundleRef;
            StringBuilder sb = new StringBuilder();
            foreach (var item in staticAssetBundleRef)
            {
                sb.Append(item.Value.id);
                sb.Append("\n");
            }
            return sb.ToString();
        }
        #region convenience methods
        /// <summary>
        /// With the version record gone and the cached path removed, the next search for this
        /// bundle falls through to the local-file check or a download.
        /// </summary>
        public static void OnAssetBundleLoadError(string assetbundlename, string fullpath)
        {
            UpdateManager mgr = Common.SharedSingletonBehaviour<UpdateManager>.Instance;
            mgr.RemoveLocalVersionFileRecord(assetbundlename);

            // The path map is keyed by bundle name, so the entry is removed by that name.
            Instance.m_AssetBundlePathCache.Remove(assetbundlename);
        }

        /// <summary>
        /// Replaces any list taken from the manifest; GetDependencies returns this array from then
        /// on.
        /// </summary>
        public static void SetDependencies(string abname, string[] deparray)
        {
            Instance.m_Dependencies[abname] = deparray;
        }

        /// <summary>
        /// Marks the name first, so a bundle registered later is retained by AddToLoaded. Returns
        /// true if the bundle is already static or is loaded and now retained, and false if it is
        /// not loaded yet.
        /// </summary>
        public static bool MarkStatic(string abname)
        {
            AssetbundleProperty.MarkAssetBundleStatic(abname);

            var staticAssetBundleRef = s_Instance.m_StaticAssetBundleRef;
            if (staticAssetBundleRef.ContainsKey(abname))
            {
                return true;
            }

            var item = s_Instance.AssetBundleCache.GetItem(abname);
            if (item != null)
            {
                item.Retain();
                staticAssetBundleRef.Add(item.id, item);
                return true;
            }
            return false;
        }

        /// <summary>
        /// The entry is removed before its extra reference is released.
        /// </summary>
        public static void UnMarkStatic(string abname)
        {
            AssetbundleProperty.UnMarkAssetBundleStatic(abname);

            var staticAssetBundleRef = s_Instance.m_StaticAssetBundleRef;
            AssetBundleRef outobj;
            if (staticAssetBundleRef.TryGetValue(abname, out outobj))
            {
                staticAssetBundleRef.Remove(abname);
                outobj.Release();
            }
        }

        /// <summary>
        /// Unloads the Unity bundle, with flag passed to AssetBundle.Unload, and drops the ref from
        /// the registry; after OnDestroy has finished, both steps are skipped.
        /// </summary>
        public static void OnDeleteAssetBundleRef(AssetBundleRef abRef, bool flag)
        {
            if (!AssetBundleCacheManager.isDestroyed)
            {
                abRef.m_AssetBundle.Unload(flag);
                RemoveFromLoaded(abRef);
            }
        }

        /// <summary>
        /// Shows a notify only while logDownload is true.
        /// </summary>
        private void ShowWWWDownloadNotify(string info)
        {
            if (AssetBundleCacheManager.logDownload)
            {
                GameLogger.ShowNotify(string.Format("<error tag=\"[FDL]\">{0}</error>", info), UnityEngine.LogType.Warning);
            }
        }
        #endregion

        public static AssetBundleCacheManager Instance
        {
            get
            {
                return s_Instance;
            }
        }
    }

    /// <summary>
    /// Implements IEnumerator so a coroutine can yield on a request. MoveNext stays true while
    /// IsDone is false, so the coroutine resumes each frame until the load ends; Current is always
    /// null.
    /// </summary>
    public abstract class AssetBundleCacheRequest : RefObject, System.Collections.IEnumerator
    {
        //
        // 摘要:
        //     The current enumerator value (Read Only).
        public object Current { get { return null; } }
        //
        // 返回结果:
        //     True if the Enumerator will continue iterating or false if it will end.
        public bool MoveNext()
        {
            return !IsDone();
        }
        //
        // 摘要:
        //     Reset the enumerator to its starting position.
        public void Reset()
        {
        }

        /// <summary>
        /// Defaults to null; AssetBundleLoadRequest overrides it with the first load error.
        /// </summary>
        public virtual string error { get { return null; } }

        protected abstract bool IsDone();
    }

    /// <summary>
    /// Base for both request kinds; it reports done at once, and on deletion hands its main bundle
    /// to MemoryManagerMonoBehaviour for release after a 0.1 delay.
    /// </summary>
    public class AssetBundleLoadRequestBase : AssetBundleCacheRequest
    {
        protected AssetBundleRef m_MainAssetBundle;
        protected string m_AssetName;

        protected AssetBundleLoadRequestBase()
        {
            // Each construction increments the shared counter, so ids count up from 1 across all
            // request types.
            mID = ++s_objectID;
        }
        public AssetBundleRef MainAssetBundle
        {
            get
            {
                return this.m_MainAssetBundle;
            }
        }

        protected override bool IsDone()
        {
            return true;
        }

        protected override void DeleteSelf()
        {
            if (m_MainAssetBundle != null)
            {
                MemoryManagerMonoBehaviour.DelayRelease(m_MainAssetBundle, 0.1f);
                m_MainAssetBundle = null;
            }
        }

        protected static int s_objectID = 0;
        protected int mID;
    }

    /// <summary>
    /// Counts down one callback per missing bundle. On the last success it links the dependencies
    /// into the main bundle and exposes the main bundle. On the first error it releases everything
    /// it has gathered.
    /// </summary>
    public class AssetBundleLoadRequest : AssetBundleLoadRequestBase
    {
        /// <summary>
        /// Set by Start to the number of queued loads and decremented on each successful callback.
        /// </summary>
        private int m_missingCount = 0;
        private AssetBundleRef m_loadedMainAB = null;
        private List<AssetBundleRef> m_loadedDependencyAB = new List<AssetBundleRef>();
        private bool m_isDone = false;
        private string m_error;
        
        public override string error { get { return m_error; } }

        public AssetBundleLoadRequest(string assetName)
        {
            m_AssetName = assetName;
        }
        public AssetBundleLoadRequest(string assetName, int depCount)
        {
            m_AssetName = assetName;
            m_loadedDependencyAB = new List<AssetBundleRef>(depCount);
        }
        protected override bool IsDone()
        {
            if (!m_isDone)
                return false;
            return true;
        }
        /// <summary>
        /// The count is set before any load is queued, in case a callback for a sync load arrives
        /// before the loop ends.
        /// </summary>
        public void Start(string key, List<AssetBundleCacheManager.AssetbundleLoadEntry> missing, eABLoadPriority priority, bool syncLoad)
        {
            m_missingCount = missing.Count;
            AssetBundleWWWLoader loader = AssetBundleWWWLoader.Instance;
            foreach (var item in missing)
            {
                loader.LoadWWW(item.name, item.url, priority, syncLoad, new WWWAssetCallbackGroup.AssetBundleLoaderCallback(this.OnAssetBundleLoaded), item.needDownload);
            }
        }
        /// <summary>
        /// The first holder whose id equals the requested name becomes the main bundle; every other
        /// holder is kept as a dependency. Each holder gets exactly one Retain.
        /// </summary>
        public void AddLoaded(AssetBundleRef holder)
        {
            if (m_loadedMainAB == null && this.m_AssetName == holder.id)
            {
                m_loadedMainAB = holder;
                m_loadedMainAB.Retain();
            }
            else
            {
                holder.Retain();
                m_loadedDependencyAB.Add(holder);
            }
        }
        /// <summary>
        /// Passes each dependency to the main bundle and moves the main bundle's reference into
        /// m_MainAssetBundle. If the main bundle never arrived, nothing changes and MainAssetBundle
        /// stays null.
        /// </summary>
        public void OnComplete()
        {
            if (m_loadedMainAB == null)
                return;
            for (int i = 0; i < m_loadedDependencyAB.Count; i++)
            {
                m_loadedMainAB.LoadDependency(m_loadedDependencyAB[i]);
            }
            m_MainAssetBundle = m_loadedMainAB;

            m_loadedDependencyAB.Clear();  //wait to destroy,because main ab needs them.
            m_loadedMainAB = null;
        }
        /// <summary>
        /// Gives back every reference taken by AddLoaded and empties both holders.
        /// </summary>
        public void OnError()
        {
            if (m_loadedMainAB != null)
            {
                m_loadedMainAB.Release();
            }
            for (int i = 0; i < m_loadedDependencyAB.Count; i++)
            {
                m_loadedDependencyAB[i].Release();
            }
            m_loadedDependencyAB.Clear();
            m_loadedMainAB = null;
        }
        /// <summary>
        /// Example: Start with two entries sets the count to 2. The first success leaves 1, and the
        /// second reaches 0, completes and marks the request done.
        /// </summary>
        public void OnAssetBundleLoaded(string key, AssetBundleRef assetBundle, string error)
        {
            if (error == null)
            {
                if (m_error != null)
                    return;
                AddLoaded(assetBundle);
                m_missingCount--;
                if (m_missingCount <= 0)
                {
                    OnComplete();
                    MarkDone();
                }
            }
            else
            {
                // The first error ends the request and releases what has been gathered; later
                // successful callbacks are ignored.
                m_error = error;
                OnError();
                MarkDone();
            }
        }

        private void MarkDone()
        {
            m_isDone = true;
        }

        /// <summary>
        /// Always leaves the running map. A finished request releases its main bundle at once
        /// instead of using the base class's delayed release. An unfinished one releases whatever
        /// it had gathered.
        /// </summary>
        protected override void DeleteSelf()
        {
            AssetBundleCacheManager.RemoveLoading(m_AssetName);
            if (m_isDone)
            {
                if (m_MainAssetBundle != null)
                {
                    m_MainAssetBundle.Release();
                    m_MainAssetBundle = null;
                }
            }
            else
            {
                OnError();
            }
        }

        /// <summary>
        /// The request starts with one reference, which belongs to the caller of
        /// LoadAssetBundleAsync.
        /// </summary>
        public static AssetBundleLoadRequest Create(string assetBundleName, int depCount)
        {
            AssetBundleLoadRequest newobj = new AssetBundleLoadRequest(assetBundleName, depCount);
            newobj.Retain();
            return newobj;
        }
    }

    public class AssetBundleLoadOKRequest : AssetBundleLoadRequestBase
    {
        /// <summary>
        /// Takes its own reference on the holder; Create adds the caller's reference on the request
        /// itself.
        /// </summary>
        public AssetBundleLoadOKRequest(AssetBundleRef holder, string assetName)
        {
            m_MainAssetBundle = holder;
            m_AssetName = assetName;

            m_MainAssetBundle.Retain();
        }
        public static AssetBundleLoadOKRequest Create(AssetBundleRef holder, string assetName)
        {
            AssetBundleLoadOKRequest newobj = new AssetBundleLoadOKRequest(holder, assetName);
            newobj.Retain();
            return newobj;
        }
    }

    /// <summary>
    /// Plain settings for one bundle entry: bundle and asset names, boot-load options, static flag,
    /// asset type, sibling index and importance.
    /// </summary>
    public class AssetbundleProp
    {
        public string abname = "";
        public string assetName = "";
        public bool bootLoad=false;
        public string bootRoot = "";
        public bool isStatic=false;
        public eType type = eType.Object;
        public int siblingIndex;
        public bool isImportent = false ;
        public enum eType
        {
            Object,
            GameObject,
            ObjectArray,
            // The names of another naming scheme that callers use, each the type it names.
            eGameObject = GameObject,
            eAssetArray = ObjectArray,
        }
    }
}
