/*
 * Queues AssetBundle loads by name, runs a limited number at once on a MonoBehaviour, and delivers
 * each result to every callback registered for that name. LoadWWW either adds a callback to a
 * WWWAssetCallbackGroup already in flight or puts a new group on the waiting list. Update moves
 * groups from waiting to loading in priority order, and each group's coroutine may download the
 * file, then loads it from disk and calls DoneLoading. DoneLoading either requeues a failed load
 * for another attempt or wraps the bundle in an AssetBundleRef, registers it with the cache
 * manager, fires the callbacks and pools the group. Both Initialize methods must run before any
 * load, since the pool and the singleton are created there.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using UpdateSystem;
using AssetBundleSystem.Loader;

namespace AssetBundleSystem
{

    public class WWWAssetCallbackGroup : PriorityData
    {
        /// <summary>
        /// Null until Initialize runs; _Create, Recycle and IsPoolAble all read it.
        /// </summary>
        protected static Queue<WWWAssetCallbackGroup> m_Pool;
        public const int MAXPOOL = 16;

        public static float DOWNLOADWAIT = 0.1f;
        public static float s_LoadErrorWait = 0.1f;

        public delegate void AssetBundleLoaderCallback(string key,AssetBundleRef holder, string error);
        public string abname;
        public string url;
        public bool needDownload;
        public bool syncLoad;
        public GroupErrorType groupErrorType = GroupErrorType.OK;
        public string error { get; set; }
        public AssetBundle assetbundle;

        /// <summary>
        /// Counts the retries already made; Create resets it to 0, and DoneLoading compares it with
        /// s_MaxRetryCount.
        /// </summary>
        public int retryCount = -1;
        protected List<AssetBundleLoaderCallback> callbacks = new List<AssetBundleLoaderCallback>();
      
        /// <summary>
        /// A pooled group keeps its earlier field values. Create overwrites the ones it needs, and
        /// DoneLoading clears assetbundle or error before pooling.
        /// </summary>
        protected static WWWAssetCallbackGroup _Create()
        {
            if (m_Pool.Count == 0)
                return new WWWAssetCallbackGroup();
            else
                return m_Pool.Dequeue();

        }

        public static void Recycle(WWWAssetCallbackGroup r)
        {
            m_Pool.Enqueue(r);
        }

        public static void Initialize()
        {
            m_Pool = new Queue<WWWAssetCallbackGroup>();
        }

        public void AddCallback(AssetBundleLoaderCallback cb)
        {
            callbacks.Add(cb);
        }


        /// <summary>
        /// On failure, every callback gets a null holder together with the error. The list is
        /// emptied afterwards, so a pooled group starts with no callbacks.
        /// </summary>
        internal void OnFinish(string abname,AssetBundleRef holder,string error)
        {
            if (string.IsNullOrEmpty(error))
            {
                for (int i = 0; i < callbacks.Count; i++)
                {
                    callbacks[i](abname, holder, error);
                }
            }
            else
            {                
                Debug.LogWarningFormat("[FDL] assetbundle {0} error = {1}", abname, error);
                for (int i = 0; i < callbacks.Count; i++)
                {
                    callbacks[i](abname, null, error);
                }
            }
            callbacks.Clear();
        }

        /// <summary>
        /// Shared counter that gives each new group a growing id through Create.
        /// </summary>
        public static int sLoadTick = 0;
        internal void StartLoad()
        {
            AssetBundleWWWLoader.Instance.StartCoroutine(WaitForRequest());
        }

        /// <summary>
        /// On failure this sets groupErrorType to Load, logs the error and waits s_LoadErrorWait
        /// seconds before the coroutine goes on to DoneLoading.
        /// </summary>
        private IEnumerator LoadBundle_Impl(string fileUrl)
        {
            AssetUtils.MarkIO();
            if (syncLoad)
            {

                // Blocks until the file has been read.
                assetbundle = AssetBundle.LoadFromFile(fileUrl);
                if (assetbundle == null)
                {
                    groupErrorType = GroupErrorType.Load;
                    error = string.Format("WWWAssetCallbackGroup LoadFromFile error retry: [{0}] {1}", retryCount, fileUrl);
                    Debug.LogError(error);
                    yield return new WaitForSeconds(s_LoadErrorWait);
                }
                else
                {
                    error = null;
                    groupErrorType = GroupErrorType.OK;
                }
                    
            }
            else
            {
                // Waits one frame before the asynchronous read starts.
                yield return null;
                //异步加载AB 勿删
                AssetBundleCreateRequest loadRequest;
                loadRequest = AssetBundle.LoadFromFileAsync(fileUrl);
                yield return loadRequest;
                if (!loadRequest.isDone || loadRequest.assetBundle == null)
                {
                    groupErrorType = GroupErrorType.Load;
                    error = string.Format("WWWAssetCallbackGroup LoadFromFileAsync error retry: [{0}] {1}", retryCount, fileUrl);
                    Debug.LogError(error);
                    yield return new WaitForSeconds(s_LoadErrorWait);
                }
                else
                {
                    groupErrorType = GroupErrorType.OK;
                    error = null;
                    assetbundle = loadRequest.assetBundle;
                }
            }
        }
        /// <summary>
        /// Drives one attempt. The download branch sets Down or Config errors itself and reaches
        /// LoadBundle_Impl only after a good download; every branch ends in DoneLoading.
        /// </summary>
        private IEnumerator WaitForRequest()
        {
            if (needDownload)
            {
                if (UpdateDefines.IsEnableLog)
                {
                    UpdateDefines.LogMsg("WaitFor download file:{0}", abname);
                }
                AssetBundleInfo abInfo = null;
                if (UpdateManager.Instance.GetServerFile(abname, out abInfo))
                {
                    AssetUtils.MarkIO();
                    var download_request = WWWLoader.Instance.StartDownloadAssetbundle(abInfo, null, 4, AssetBundleSystem.Loader.AssetBundleWWWLoader.IsCheckCRC);
                    yield return download_request;
                    if (string.IsNullOrEmpty(download_request.error))
                    {
                        // The downloaded file is read from the writable bundle folder, not from
                        // url.
                        string fileUrl = Path.Combine(FileSystem.GamePath.writableAssetBundlePath, abInfo.filePath);
                        yield return LoadBundle_Impl(fileUrl);
                    }
                    else
                    {
                        groupErrorType = GroupErrorType.Down;
                        error = download_request.error;
                    }

                }
                else
                {
                    groupErrorType = GroupErrorType.Config;
                    error = "WWWAssetCallbackGroup : not entry for " + abname;
                    if (UpdateDefines.IsEnableLog)
                    {
                        UpdateDefines.LogErrMsg("in server list not find ab info:{0}", abname);
                    }
                }
                // Runs after the download branch whether it succeeded or not.
                MemoryManagerMonoBehaviour.MarkNeedGC();
            }
            else
            {
                yield return LoadBundle_Impl(url);
            }
            AssetBundleWWWLoader.Instance.DoneLoading(this);
        }

        public bool IsPoolAble()
        {
            return m_Pool.Count < MAXPOOL;
        }

        /// <summary>
        /// groupErrorType starts as None and retryCount as 0; the first callback is stored here,
        /// and later ones arrive through AddCallback.
        /// </summary>
        public static WWWAssetCallbackGroup Create(string abname, string url,sbyte priority, bool needDownload, bool syncLoad, AssetBundleLoaderCallback callback)
        {
            WWWAssetCallbackGroup ret = _Create();
            ret.abname = abname;
            ret.url = url;
            ret.groupErrorType = GroupErrorType.None;
            ret.retryCount = 0;
            ret.needDownload = needDownload;
            ret.priority = priority;
            ret.id = ++sLoadTick;
            ret.syncLoad = syncLoad;
            ret.callbacks.Add(callback);
            return ret;
        }
    }
}

namespace AssetBundleSystem.Loader
{
    /// <summary>
    /// WWW加载器，用于下载AB
    /// </summary>
    public class AssetBundleWWWLoader : MonoBehaviour
    {
        /// <summary>
        /// Holds every unfinished group, keyed by bundle name. A name stays here through waiting,
        /// loading and retries, which is what merges duplicate requests.
        /// </summary>
        [NonSerialized]
        public Dictionary<string, WWWAssetCallbackGroup> mTotalLoadingWWWAssets = new Dictionary<string, WWWAssetCallbackGroup>();
        [NonSerialized]
        public List<WWWAssetCallbackGroup> mWaitingWWWAssets = new List<WWWAssetCallbackGroup>();
        [NonSerialized]
        public List<WWWAssetCallbackGroup> mLoadingWWWAssets = new List<WWWAssetCallbackGroup>();
        /// <summary>
        /// With the default of 1, a load error allows two retries; see DoneLoading.
        /// </summary>
        public static int s_MaxRetryCount { get; set; } = 1;

        public static bool IsCheckCRC = false;

        /// <summary>
        /// Set when a group joins the waiting list or changes priority; StartNextLoading sorts once
        /// and clears it.
        /// </summary>
        bool mWaitingNeedSort;

        /// <summary>
        /// Creates the singleton object, kept across scene loads under the manager root, and sets
        /// up the group pool. Awake runs as the component is added, so Instance is set by the time
        /// this returns.
        /// </summary>
        public static void Initialize()
        {
            var go = new GameObject("AssetBundleWWWLoader", typeof(AssetBundleWWWLoader));
            GameObject.DontDestroyOnLoad(go);
            go.transform.SetParent(ManagerRoot.GetRoot(), false);
            WWWAssetCallbackGroup.Initialize();
        }

        private static AssetBundleWWWLoader s_instance = null;
        public static AssetBundleWWWLoader Instance
        {
            get
            {
                return s_instance;
            }
        }

        private void Awake()
        {
            s_instance = this;
        }

        /// <summary>
        /// A second request for a name already in flight only adds its callback and may raise the
        /// group's priority. It starts no new load, so the later call's syncLoad and needDownload
        /// are ignored.
        /// </summary>
        public void LoadWWW(string abname,string aburl, eABLoadPriority priority,bool syncLoad
            , WWWAssetCallbackGroup.AssetBundleLoaderCallback callback, bool needDownload)
        {
            WWWAssetCallbackGroup def = null;
            if (mTotalLoadingWWWAssets.TryGetValue(abname, out def))
            {
                if (def.CheckPriorityChange((sbyte)priority))
                {
                    mWaitingNeedSort = true;
                }
                def.AddCallback(callback);
                return;
            }
            def = WWWAssetCallbackGroup.Create(abname,aburl,(sbyte)priority, needDownload,syncLoad, callback);


            mTotalLoadingWWWAssets.Add(abname, def);
            mWaitingWWWAssets.Add(def);
            mWaitingNeedSort = true;
            // Update disables the component when nothing is in flight, so it is switched back on
            // here.
            if (!this.enabled)
                this.enabled = true;
        }

        /// <summary>
        /// Download attempts are counted so that each one widens the load limit in StartNextLoading
        /// by one slot.
        /// </summary>
        private void StartLoad(WWWAssetCallbackGroup entry)
        {
            if (entry.needDownload)
                m_WaitingForDownloadFinishCount++;
            mLoadingWWWAssets.Add(entry);
            entry.StartLoad();
        }

        /// <summary>
        /// Number of in-flight groups with needDownload set; StartLoad raises it and DoneLoading
        /// lowers it.
        /// </summary>
        public int m_WaitingForDownloadFinishCount = 0;
        private void StartNextLoading()
        {
            int wwwWaitingForlLoadCount = mWaitingWWWAssets.Count;
            if (wwwWaitingForlLoadCount == 0)
                return;

            // Example: with the default limit of 64 and 3 downloads in flight, the limit is 67. A
            // negative count adds nothing, and the result never drops below 1.
            int kMaxLoadCount = Math.Max(AssetBundleSystemLocator.performanceSetting.loadAssetMaxCount + Math.Max(m_WaitingForDownloadFinishCount, 0), 1);
            if (mLoadingWWWAssets.Count >= kMaxLoadCount)
                return;

            // Sorting happens only here and only when flagged, so waiting groups are ordered by
            // PriorityData.Compare before the front ones are taken.
            if(mWaitingNeedSort)
            {
                mWaitingNeedSort = false;
                if(wwwWaitingForlLoadCount > 1)
                {
                    mWaitingWWWAssets.Sort(PriorityData.Compare);
                }
            }

            
            int canLoadedCount = kMaxLoadCount - mLoadingWWWAssets.Count;
            // Takes up to canLoadedCount groups from the front of the list and stops early when
            // the waiting list empties.
            for (int i = 0; i < canLoadedCount; ++i)
            {
                var entry = mWaitingWWWAssets[0];
                mWaitingWWWAssets.RemoveAt(0);
                StartLoad(entry);
                if (mWaitingWWWAssets.Count == 0)
                    break;
            }
        }

        void Update()
        {
            if (this.mTotalLoadingWWWAssets.Count == 0)
            {
                this.enabled = false;
                return;
            }
            StartNextLoading();
        }

        /// <summary>
        /// Handles the end of every attempt. Only GroupErrorType.Load is retried; download, config
        /// and other failures finish the group, as do successes.
        /// </summary>
        public void DoneLoading(WWWAssetCallbackGroup entry)
        {
    
            // Trace with s_MaxRetryCount 1: an attempt with retryCount 0 fails and is requeued
            // with 1, fails again and is requeued with 2, then a third failure finishes the group.
            // A bundle gets at most three attempts.
            if (entry.groupErrorType == GroupErrorType.Load && entry.retryCount <= s_MaxRetryCount)
            {
                // A group that was downloading gives back its counted slot, because StartLoad will
                // count it again. A local load switches to downloading the file for the retry.
                if (entry.needDownload)
                    m_WaitingForDownloadFinishCount--;
                else
                    entry.needDownload = true;
                mLoadingWWWAssets.Remove(entry);
                mWaitingWWWAssets.Add(entry);
                entry.error = null;
                entry.retryCount++;
                entry.groupErrorType = GroupErrorType.None;

                //加载AB失败后优先等级增加
                entry.priority = (sbyte)Math.Min(7, entry.priority + 1);
                mWaitingNeedSort = true;
                return;
            }



            if (entry.needDownload)
                m_WaitingForDownloadFinishCount--;
            mLoadingWWWAssets.Remove(entry);
            mTotalLoadingWWWAssets.Remove(entry.abname);
            // Success is decided by error being null, not by groupErrorType.
            string errorNeedAdd = entry.error;
            if (errorNeedAdd == null)
            {
                // The bundle is handed to a new AssetBundleRef and cleared from the group, so a
                // pooled group holds no bundle.
                AssetBundleRef abRef = AssetBundleRef.Create(entry.abname, entry.assetbundle);
                AssetBundleCacheManager.AddToLoaded(abRef);
                entry.assetbundle = null;
                entry.OnFinish(entry.abname, abRef, null);
            }
            else
            {
                // Cleared before the callbacks run, so a pooled group carries no old error.
                entry.error = null;
                entry.OnFinish(entry.abname, null, errorNeedAdd);
            }
            // Groups beyond the pool limit of 16 are not pooled and are left to the garbage
            // collector.
            if (entry.IsPoolAble())
                WWWAssetCallbackGroup.Recycle(entry);

        }

        /// <summary>
        /// Lists every unfinished bundle name, waiting or loading, one per line.
        /// </summary>
        public string ShowLoading()
        {
            System.Text.StringBuilder left = new System.Text.StringBuilder();
            foreach (var v in mTotalLoadingWWWAssets)
            {
                var ab = v.Value;
                left.Append(ab.abname);
                left.Append("\n");
            }
            return left.ToString();
        }
    }

}
