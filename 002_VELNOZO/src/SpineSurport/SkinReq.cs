/*
 * Describes one request for Spine skeleton data from an asset bundle and tracks whether it is
 * loading or loaded. Start passes the request to SkeletonDataAssetManager, which later calls
 * OnLoaded. OnLoaded takes one count on the data and fires OnLoadFinish. Release gives that count
 * back, or cancels the load if it is still pending.
 */
using Common;
using Spine;
using System;
using System.Collections.Generic;
using AssetBundleSystem.Loader;
using UnityEngine;

namespace SpineSurport
{
    public class SkinReq
    {
        public int skinID;
        public List<string> SkinNames;
        public string AssetAbName;
        public string followSlotName;
        public string cmpRootBoneName;
        [HideInInspector]
        public SkeletionDataAssetRef Data;
        [HideInInspector]
        public Action<SkinReq> OnLoadFinish;
        
        protected bool m_IsLoading;
        protected bool m_IsLoaded;

        public eABLoadPriority eABLoadPriority = eABLoadPriority.Low;

        public SkinReq(int skinID,List<string> skinName,string assetAb,Action<SkinReq> onFinish,eABLoadPriority eABLoadPriority)
        {
            this.skinID = skinID;
            this.SkinNames = skinName;
            this.AssetAbName = assetAb;
            this.OnLoadFinish = onFinish;
            this.eABLoadPriority = eABLoadPriority;
        }

        public SkinReq(int skinID,List<string> skinName,string assetAb,string followBone,string cmpRootBone,Action<SkinReq> onFinish,eABLoadPriority eABLoadPriority)
        {
            this.skinID = skinID;
            this.SkinNames = skinName;
            this.AssetAbName = assetAb;
            this.OnLoadFinish = onFinish;
            this.followSlotName = followBone;
            this.cmpRootBoneName = cmpRootBone;
            this.eABLoadPriority = eABLoadPriority;
        }

        public void Start()
        {
            // The loading flag is set before LoadData because a cached asset calls OnLoaded during
            // that call.
            this.m_IsLoading = true;
            SkeletonDataAssetManager.Instance.LoadData(this);
        }

        /// <summary>
        /// Does nothing unless a load is pending, so repeated calls, or calls after completion,
        /// have no effect.
        /// </summary>
        public void Cancel()
        {
            if (m_IsLoading)
            {
                m_IsLoading = false;
                SkeletonDataAssetManager.Instance.Cancel(this);
            }
        }

        public void InvokeCallBack()
        {
            if (OnLoadFinish != null)
            {
                OnLoadFinish?.Invoke(this);
            }
        }

        /// <summary>
        /// Acts only while loading, so a request cancelled before its bundle arrives ignores the
        /// late result and takes no count.
        /// </summary>
        public void OnLoaded(SkeletionDataAssetRef data)
        {
            if (m_IsLoading)
            {
                this.m_IsLoaded = true;
                this.m_IsLoading = false;
                this.Data = data;
                data.Retain();
                InvokeCallBack();
            }
        }
        
        /// <summary>
        /// An unloaded request is cancelled rather than released. A loaded one gives back the
        /// single count taken in OnLoaded, and clearing Data stops a second Release from giving it
        /// back twice.
        /// </summary>
        public void Release()
        {
            if (!this.m_IsLoaded)
            {
                this.Cancel();
                return;
            }

            if (Data != null)
            {
                Data.Release();
                Data = null;
            }
        }
    }
}
