/*
 * Pools and reference-counts handles to Spine skeleton data assets loaded through the asset bundle
 * system. Create reuses a recycled instance from a shared stack or makes a new one, and Init
 * resets it to one reference. Retain and Release move the count, and a drop back to one reference
 * hands the handle once to SkeletonDataAssetManager's check pool, which can later call
 * ExitReleaseCheckPool. At zero references, ReleaseImp clears the asset and the held bundle
 * reference.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AssetBundleSystem;
using Object = UnityEngine.Object;
using Common;

namespace SpineSurport
{
    public class SkeletionDataAssetRef
    {
        public static Stack<SkeletionDataAssetRef> m_Cache = new Stack<SkeletionDataAssetRef>();

        public static SkeletionDataAssetRef Create(string name, Spine.Unity.SkeletonDataAsset data, IAssetRef assetRef)
        {
            SkeletionDataAssetRef skeletionDataAssetRef;
            if (m_Cache.Count > 0)
            {
                skeletionDataAssetRef = m_Cache.Pop();
            }
            else
            {
                skeletionDataAssetRef = new SkeletionDataAssetRef();
            }
            skeletionDataAssetRef.Init(name, data, assetRef);
            return skeletionDataAssetRef;
        }

        /// <summary>
        /// Only pushes the instance onto the shared stack; it keeps its fields until Create calls
        /// Init on it again.
        /// </summary>
        public static void Recycle(SkeletionDataAssetRef refObj)
        {
            m_Cache.Push(refObj);
        }

        public string assetBundleName;
        public Spine.Unity.SkeletonDataAsset skeletonDataAsset;
        public AssetBundleSystem.AssetRefHolder m_assetRefHolder = new AssetBundleSystem.AssetRefHolder();

        public void Init(string name, Spine.Unity.SkeletonDataAsset data, IAssetRef assetRef)
        {
            this.assetBundleName = name;
            this.skeletonDataAsset = data;
            m_assetRefHolder.assetRef = assetRef;
            this.refCount = 1;
            m_EnterReleaseCheckPoolFlag = false;
        }

        protected bool m_EnterReleaseCheckPoolFlag = false;

        public int refCount;

        /// <summary>
        /// Init leaves the count at 1. After Retain it is 2, and a Release brings it back to 1,
        /// queues the handle for checking and returns false. A second Release reaches 0, clears the
        /// asset and returns true. While the flag is set, dropping back to 1 again does not queue
        /// the handle a second time.
        /// </summary>
        public bool Release()
        {
            refCount--;
            if (refCount == 1 && !m_EnterReleaseCheckPoolFlag)
            {
                //放入检查池
                m_EnterReleaseCheckPoolFlag = true;
                if (SharedSingletonBehaviour<SkeletonDataAssetManager>.Instance != null)
                    SharedSingletonBehaviour<SkeletonDataAssetManager>.Instance.PushCheckPool(this);
            }
            else if (refCount <= 0)
            {
                //释放資源
                ReleaseImp();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Decrements and clears at zero without ever queuing the handle for the check pool and
        /// without reporting whether it was freed.
        /// </summary>
        public void OnlyRelease()
        {
            refCount--;
            if (refCount <= 0)
            {
                //释放資源
                ReleaseImp();
            }
        }

        internal void ReleaseImp()
        {
            if (this.skeletonDataAsset != null)
            {
                skeletonDataAsset = null;
                m_assetRefHolder.assetRef = null;
            }
        }

        /// <summary>
        /// Clears the queued flag so a later drop to one reference can queue the handle again, and
        /// reports whether at most one reference remains.
        /// </summary>
        public bool ExitReleaseCheckPool()
        {
            m_EnterReleaseCheckPoolFlag = false;
            return this.refCount <= 1;
        }

        public void Retain()
        {
            refCount++;
        }

    }
}
