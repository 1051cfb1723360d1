/*
 * Loads Spine SkeletonDataAsset objects and sprite atlases from asset bundles, caches them by
 * bundle name, and hands them to SkinReq and RegionAttachmentReq requests. Each cache has a
 * matching dictionary of waiting requests. A key in that dictionary doubles as the flag that a
 * load is in flight, so concurrent requests for one bundle share a single load and are all
 * answered in its callback. Skeleton data pushed for release passes through two pools that
 * LateUpdate swaps on a timer, and atlases with no users are dropped on the same timer. CleanAll
 * and ClearCustomImage tear down the caches and cancel whatever is waiting.
 */
using System.Collections.Generic;
using Common;
using Spine;
using Spine.Unity;
using UnityEngine;
using AssetBundleSystem;
using AssetBundleSystem.Loader;

/// <summary>
///  spine 贴图和Spine材质
/// </summary>

namespace SpineSurport
{
    public class SkeletonDataAssetManager : SharedSingletonBehaviour<SkeletonDataAssetManager>
    {
        /// <summary>
        /// Loaded skeleton data by bundle name. An entry stays until CheckReleaseAsset or CleanAll
        /// removes it, or until LoadData finds its asset null.
        /// </summary>
        protected Dictionary<string,SkeletionDataAssetRef> m_SkeletonDataAssets =new Dictionary<string,SkeletionDataAssetRef>();
        /// <summary>
        /// Requests waiting on an in-flight skeleton load. A key is present only between LoadAsset
        /// and OnAssetLoaded.
        /// </summary>
        protected Dictionary<string, List<SkinReq>> m_ReqLoadDatas = new Dictionary<string, List<SkinReq>>();
        public Dictionary<string, CustomAtlasRegion> m_atlasDatas = new Dictionary<string, CustomAtlasRegion>();
        /// <summary>
        /// Requests waiting on an in-flight atlas load, keyed by bundle name like m_atlasDatas.
        /// </summary>
        public Dictionary<string, List<RegionAttachmentReq>> m_ImageReq = new Dictionary<string, List<RegionAttachmentReq>>();

        /// <summary>
        /// Entries pushed since the last check. They are examined only after the next swap.
        /// </summary>
        protected List<SkeletionDataAssetRef> m_ReleaseWaitPool = new List<SkeletionDataAssetRef>();
        
        protected List<SkeletionDataAssetRef> m_ReleaseCheckPool = new List<SkeletionDataAssetRef>();

        /// <summary>
        /// Seconds of unscaled time between release checks.
        /// </summary>
        public float ReleaseDeltaTime = 15;
        private float m_ReleaseTime = 0;

        private bool m_EnableReleasePool = true;
        
        public bool EnableReleasePool
        {
            get { return this.m_EnableReleasePool; }
            set { this.m_EnableReleasePool = value; }
        }

        public void PushCheckPool(SkeletionDataAssetRef data)
        {
            this.m_ReleaseWaitPool.Add(data);
        }

        /// <summary>
        /// Example with ReleaseDeltaTime at 15: an entry pushed just after a check sits in the wait
        /// pool for 15 s, is then swapped into the check pool, and is examined 15 s after that.
        /// Each entry therefore waits between one and two intervals. Entries for which
        /// ExitReleaseCheckPool returns false are dropped from the pools without being released.
        /// </summary>
        public void CheckReleaseAsset()
        {
            if(!m_EnableReleasePool)
                return;
            foreach (SkeletionDataAssetRef skeletionDataAssetRef in this.m_ReleaseCheckPool)
            {
                if (skeletionDataAssetRef.ExitReleaseCheckPool())
                {
                    skeletionDataAssetRef.Release();
                    if (this.m_SkeletonDataAssets.ContainsKey(skeletionDataAssetRef.assetBundleName))
                    {
                        this.m_SkeletonDataAssets.Remove(skeletionDataAssetRef.assetBundleName);
                        SkeletionDataAssetRef.Recycle(skeletionDataAssetRef);
                    }
                }
            }

            // Swapping reuses both lists, and the cleared check pool becomes the new wait pool.
            this.m_ReleaseCheckPool.Clear();
            List<SkeletionDataAssetRef> var = this.m_ReleaseWaitPool;
            this.m_ReleaseWaitPool = this.m_ReleaseCheckPool;
            this.m_ReleaseCheckPool = var;
        }

        void LateUpdate()
        {
            // Unscaled time keeps the interval independent of Time.timeScale, including when the
            // time scale is zero.
            this.m_ReleaseTime += Time.unscaledDeltaTime;
            if (this.m_ReleaseTime < ReleaseDeltaTime)
                return;
            this.m_ReleaseTime = 0;
            CheckReleaseAsset();
            // The loop breaks right after a removal, because continuing to enumerate a Dictionary
            // after changing it throws. At most one unused atlas is therefore removed per
            // interval.
            foreach (KeyValuePair<string,CustomAtlasRegion>regionAttachmentReq in m_atlasDatas)
            {
                if (regionAttachmentReq.Value.refCount<=0)
                {
                    this.m_atlasDatas.Remove(regionAttachmentReq.Key);
                    break;
                }
            }
        }

        /// <summary>
        /// If a load for this bundle is already in flight, the request only joins its list; a
        /// second load would add a duplicate key in LoadAsset.
        /// </summary>
        internal void LoadData_Imp(SkinReq req)
        {
            if (m_ReqLoadDatas.TryGetValue(req.AssetAbName, out var cacheReqs))
            {
                cacheReqs.Add(req);
                return;
            }

            LoadAsset(req);
        }

        public void LoadData(SkinReq req)
        {
            // A cached entry with a live asset answers the request synchronously, before LoadData
            // returns.
            if (m_SkeletonDataAssets.TryGetValue(req.AssetAbName, out var data))
            {
                // A cached entry whose asset has become null is dropped and recycled, and the
                // request then starts a fresh load.
                if (data.skeletonDataAsset == null)
                {
                    Debug.LogError(string.Format("{0} m_SkeletonDataAssets is {1}", req.AssetAbName, data.refCount));
                    m_SkeletonDataAssets.Remove(req.AssetAbName);
                    SkeletionDataAssetRef.Recycle(data);
                    LoadData_Imp(req);
                }
                else
                {
                    req.OnLoaded(data);
                }
            }
            else
            {
                LoadData_Imp(req);
            }
        }

        /// <summary>
        /// Only removes the request from a pending load list, and only its first match. A request
        /// that has already been answered is not affected.
        /// </summary>
        public void Cancel(SkinReq req)
        {
            if (m_ReqLoadDatas.TryGetValue(req.AssetAbName, out var cacheReqs))
            {
                for (var i = 0; i < cacheReqs.Count; i++)
                {
                    if (cacheReqs[i] == req)
                    {
                        cacheReqs.RemoveAt(i);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Cached skeleton data is freed with OnlyRelease and recycled whatever its refCount holds.
        /// The release pools are emptied, so nothing pushed earlier is checked later.
        /// </summary>
        public void CleanAll()
        {
            m_ReqLoadDatas.Clear();
            this.m_ReleaseCheckPool.Clear();
            this.m_ReleaseWaitPool.Clear();
            foreach (SkeletionDataAssetRef skeletionDataAssetRef in this.m_SkeletonDataAssets.Values)
            {
                skeletionDataAssetRef.OnlyRelease();
                SkeletionDataAssetRef.Recycle(skeletionDataAssetRef);
            }
            m_SkeletonDataAssets.Clear();
            ClearCustomImage();
        }
        
        

        protected void LoadAsset(SkinReq req)
        {
            m_ReqLoadDatas.Add(req.AssetAbName, new List<SkinReq>() { req });
            // The bundle name is passed as the callback's user data, so OnAssetLoaded can find the
            // waiting list.
            AssetLoader.LoadAsset<SkeletonDataAsset>(new object[] {req.AssetAbName},req.AssetAbName, null,
                false, 0, OnAssetLoaded, null, eABLoadPriority.Low);
        }
        
        
        private void OnAssetLoaded(object[] data,SkeletonDataAsset skeltonAsset, IAssetRef ItemAsset)
        {
            string assetAbName = (string) data[0];
            if (skeltonAsset != null)
            {
                SkeletionDataAssetRef assetRef=SkeletionDataAssetRef.Create(assetAbName, skeltonAsset, ItemAsset);
                // If this bundle is already cached, the newly created wrapper is freed and
                // recycled, leaving a single wrapper per bundle.
                if (this.m_SkeletonDataAssets.TryGetValue(assetAbName, out var existingRef))
                {
                    assetRef.OnlyRelease();
                    SkeletionDataAssetRef.Recycle(assetRef);
                    assetRef = existingRef;
                }
                else
                {
                    this.m_SkeletonDataAssets.Add(assetAbName,assetRef);
                }
                if (m_ReqLoadDatas.TryGetValue(assetAbName, out var cacheReqs))
                {
                    // Requests cancelled before this point were removed from the list. Any other
                    // request that is no longer loading ignores the call inside SkinReq.OnLoaded.
                    for (var i = 0; i < cacheReqs.Count; i++)
                    {
                        cacheReqs[i].OnLoaded(assetRef);
                    }

                    m_ReqLoadDatas.Remove(assetAbName);
                }
            }
            else
            {
                // On failure the waiting list is removed from m_ReqLoadDatas, so a later request
                // for this bundle triggers a new load.
                Debug.LogError("加载" + assetAbName + "失败！");
                m_ReqLoadDatas.Remove(assetAbName);
            }
        }

        /// <summary>
        /// Each cached atlas gets one Release, which drops one count. Every waiting image request
        /// is cancelled, which clears its callback.
        /// </summary>
        public void ClearCustomImage()
        {
            foreach (KeyValuePair<string, CustomAtlasRegion> customAtlasRegion in m_atlasDatas)
            {
                customAtlasRegion.Value.Release();
            }
            m_atlasDatas.Clear();
            foreach (KeyValuePair<string,List<RegionAttachmentReq>>regionAttachmentReqs in m_ImageReq)
            {
                foreach (RegionAttachmentReq regionAttachmentReq in regionAttachmentReqs.Value)
                {
                    regionAttachmentReq.Cancel();
                }
            }
            m_ImageReq.Clear();
        }

        /// <summary>
        /// A cached atlas answers at once, with a null region when the sprite name is unknown.
        /// Finish runs here even if the request has no callback.
        /// </summary>
        public void LoadSlotImage(RegionAttachmentReq req)
        {
            if (m_atlasDatas.TryGetValue(req.assetBundleName, out var _customAtlasRegion))
            {
                req.Finish(_customAtlasRegion.GetAtlasRegion(req.spriteName), _customAtlasRegion);
            }
            else
            {
                LoadAtlas(req);
            }
        }
        
        protected void LoadAtlas(RegionAttachmentReq req)
        {
            if (m_ImageReq.TryGetValue(req.assetBundleName, out var _req))
            {
                _req.Add(req);
            }
            else
            {
                _req = new List<RegionAttachmentReq>();
                _req.Add(req);
                m_ImageReq.Add(req.assetBundleName, _req);
                // Only the first request for a bundle starts a load. Later requests join its list
                // until OnAssetRefLoaded runs.
                AssetLoader.LoadAssetAltas(new object[] { req.assetBundleName }, req.assetBundleName, true, OnAssetRefLoaded);
            }
        }

        protected void OnAssetRefLoaded(object[] args,Sprite[] result,IAssetRef newAssetRef)
        {
            if (newAssetRef != null)
            {
                string key = (string)args[0];
                // A second load of the same atlas, started after ClearCustomImage, keeps the cached one.
                if (!m_atlasDatas.TryGetValue(key, out var customAtlasRegion))
                {
                    customAtlasRegion=new CustomAtlasRegion(result,newAssetRef);
                    m_atlasDatas.Add(key,customAtlasRegion);
                }
                if (m_ImageReq.TryGetValue(key, out var _req))
                {
                    foreach (var atlasReq in _req)
                    {
                        // Requests whose callback was cleared by Cancel are skipped, so they take
                        // no count on the atlas.
                        if (atlasReq.callBack!=null)
                        {
                            atlasReq.Finish(customAtlasRegion.GetAtlasRegion(atlasReq.spriteName), customAtlasRegion);
                        }
                    }

                    m_ImageReq.Remove(key);
                }
            }
            else
            {
                string key = (string)args[0];
                if (m_ImageReq.TryGetValue(key, out var _req))
                {
                    foreach (var atlasReq in _req)
                    {
                        // On failure every waiting request is finished with nulls, and Finish
                        // itself skips a null callback.
                        atlasReq.Finish(null, null);
                    }
                    m_ImageReq.Remove(key);
                }
            }
        }
    }
}
