/*
 * Holds three types that drive bundle loading. AssetBundlePreLoadReq preloads a list of bundles
 * into a shared cache and fires one callback once every name is accounted for.
 * AssetPoolLoadRequest is a recycled record of one pooled spawn request.
 * AssetPoolLoadRequestProcessor is a component that drains queued requests each frame within a
 * count and time budget. A queued request passes through AssetPoolLoadRequest.Create, then the
 * processor's queue, then Execute, which runs AssetPoolLoader.SpawnGameObject and returns the
 * record to the static pool.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AssetBundleSystem.Loader
{
    //配表预加载调用的加载类
    public class  AssetBundlePreLoadReq
    {
        private List<string> m_AssetBundleNames;
        /// <summary>
        /// Counts names that are either already cached or whose load has completed; the callback
        /// fires when this reaches the list's size.
        /// </summary>
        private int m_CurLoadNum;
        private Action m_CallBack;
        private AssetBundlePreLoadCache m_ABCache;

        //AB预加载计划
        //当前默认策略是对指定容器只允许预加载一次，已加载过的直际转到回调
        public void Load(string poolName, List<string> assetBundleNames, Action callback, int priority,
            AssetBundlePreLoadCache abCaches)
        {
            m_CurLoadNum = 0;
            m_ABCache = abCaches;
            m_CallBack = callback;
            m_AssetBundleNames = assetBundleNames;
            for (int i = 0; i < assetBundleNames.Count; i++)
            {
                var name = assetBundleNames[i];
                IAssetRef refPrefab;

                // A name counts as cached even when its value is still the null placeholder from
                // another preload in progress, so it is counted at once and not requested twice.
                if (m_ABCache.TryGetValue(name, out refPrefab))
                {
                    ++m_CurLoadNum;
                    InvokeCallBack();
                }
                else
                {
                    // The null placeholder is inserted before the request so that later Load
                    // calls, or a repeated name in this list, see the bundle as present and do not
                    // start a second load.
                    m_ABCache.Add(name, null);
                    AssetLoader.PreLoadAsset(new object[] {name}, name, null, false, 1, CallBackImp,
                        (eABLoadPriority) priority);
                }
            }

            //在m_curLoadNum<=0时回调
            InvokeCallBack();
        }

        /// <summary>
        /// Runs when one bundle load finishes. A failed load (null assetRef) still advances the
        /// count, so the completion callback fires even when some bundles fail.
        /// </summary>
        protected void CallBackImp(object[] key, IAssetRef assetRef)
        {
            // The cache keeps a reference of its own, so a loaded ref is retained before it is
            // stored.
            if (assetRef != null)
                assetRef.Retain();
            string abName = key[0] as string;
            m_ABCache.Add(abName, assetRef);
            ++m_CurLoadNum;
            InvokeCallBack();
        }


        private void InvokeCallBack()
        {
            if (m_CurLoadNum >= m_AssetBundleNames.Count && m_CallBack != null)
            {
                m_CallBack();
                // Clearing the callback makes it fire only once, even though InvokeCallBack is
                // reached again after the count is already complete.
                m_CallBack = null;
            }
        }
    }

    public class AssetPoolLoadRequest
    {
        /// <summary>
        /// Upper bound on requests executed per frame by the processor; a value of 0 or less makes
        /// AssetPoolLoader.SpawnGameObject skip the queue and spawn immediately.
        /// </summary>
        public static int instantiateHitMaxCount
        {
            get { return AssetBundleSystemLocator.performanceSetting.poolInstantiateMaxCount; }
        }

        public static double instantiateHitMaxTime
        {
            get { return AssetBundleSystemLocator.performanceSetting.poolInstantiateMaxTime; }
        }

        /// <summary>
        /// Holds finished request objects for reuse by Create, so queued spawns do not allocate a
        /// new object each time.
        /// </summary>
        private static Stack<AssetPoolLoadRequest> s_Pool = new Stack<AssetPoolLoadRequest>();

        public object[] args;
        public string poolname;
        public string assetbundleName;
        public string assetName;
        public bool syncLoad;
        public LoadSpawnPoolCallback callback;
        public Action needDownloadCallback;
        public eABLoadPriority prority;


        public static AssetPoolLoadRequest Create(object[] args, string poolname, string assetbundleName,
            string assetName, bool syncLoad, LoadSpawnPoolCallback callback, Action needDownloadCallback,
            eABLoadPriority prority)
        {
            if (s_Pool.Count > 0)
            {
                var req = s_Pool.Pop();
                req.args = args;
                req.poolname = poolname;
                req.assetbundleName = assetbundleName;
                req.assetName = assetName;
                req.syncLoad = syncLoad;
                req.callback = callback;
                req.needDownloadCallback = needDownloadCallback;
                req.prority = prority;
                return req;
            }

            return new AssetPoolLoadRequest()
            {
                args = args,
                poolname = poolname,
                assetbundleName = assetbundleName,
                assetName = assetName,
                syncLoad = syncLoad,
                callback = callback,
                needDownloadCallback = needDownloadCallback,
                prority = prority
            };
        }

        /// <summary>
        /// Drops the args and callback references so that pooled objects do not keep them alive;
        /// the string fields are simply overwritten on the next Create.
        /// </summary>
        void ReleaseSelf()
        {
            args = null;
            callback = null;
            needDownloadCallback = null;
            s_Pool.Push(this);
        }

        /// <summary>
        /// The request goes back to the pool right after spawning, so callers must not touch it
        /// after Execute returns.
        /// </summary>
        public void Execute()
        {
            AssetPoolLoader.SpawnGameObject(this);
            ReleaseSelf();
        }
    }

    /// <summary>
    /// AB容器分阶段加载对象管理实现器,用于分帧以及时间均衡加载
    /// </summary>
    public class AssetPoolLoadRequestProcessor : MonoBehaviour
    {
        Queue<AssetPoolLoadRequest> m_Requests = new Queue<AssetPoolLoadRequest>();

        /// <summary>
        /// 添加加载请求到队列中
        /// </summary>
        public void AddRequest(AssetPoolLoadRequest req)
        {
            m_Requests.Enqueue(req);
        }

        void Update()
        {
            if (m_Requests.Count == 0)
            {
                return;
            }

            int hitCount = 0;
            // The frame budget is measured in wall-clock milliseconds since midnight taken from
            // DateTime.Now.
            var nowSecond = DateTime.Now.TimeOfDay.TotalMilliseconds;
            var tickCost = 0d;
            var maxCount = AssetPoolLoadRequest.instantiateHitMaxCount;
            var maxTIme = AssetPoolLoadRequest.instantiateHitMaxTime;
            while (m_Requests.Count > 0)
            {
                // The elapsed time is sampled before the current request runs, so at least one
                // request runs per frame and a frame can overrun maxTIme by the duration of its
                // last request. Example: with maxCount 3 and a large time budget, 5 queued
                // requests take two frames, 3 then 2.
                tickCost = DateTime.Now.TimeOfDay.TotalMilliseconds - nowSecond;
                ++hitCount;
                var req = m_Requests.Dequeue();
                req.Execute();
                if (hitCount >= maxCount || tickCost > maxTIme)
                {
                    break;
                }
            }
        }
    }
}
