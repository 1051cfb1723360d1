/*
 * Reference-counts a loaded asset reference shared by slot load requests. The count starts at 1
 * for its creator and goes up by one with each Retain. When Release brings it back to 1, the
 * holder is pushed once to the factory's check pool, and ExitReleaseCheckPool clears that flag and
 * reports whether the holder is still unused. The asset reference is dropped only when the count
 * reaches zero.
 */
using UnityEngine;

namespace DragonBones
{
    public class UnityDragonBonesDataHolder
    {
        protected int refCount;
        protected bool m_EnterReleaseCheckPoolFlag;
        protected SlotLoadInfo m_SlotLoadInfo;
        public SlotLoadInfo slotLoadInfo
        {
            get { return this.m_SlotLoadInfo; }
        }

        public string AssetBundleName;
        protected AssetBundleSystem.AssetRefHolder m_assetRefHolder = new AssetBundleSystem.AssetRefHolder();

        public UnityDragonBonesDataHolder(string assetBundleName, AssetBundleSystem.IAssetRef newAssetRef)
        {
            this.AssetBundleName = assetBundleName;
            this.m_assetRefHolder.assetRef = newAssetRef;
            this.refCount = 1;
        }

        public void Retain(SlotLoadInfo info)
        {
            this.m_SlotLoadInfo = info;
            this.refCount++;
        }

        public void Release()
        {
            this.refCount--;
            // Example: the count is 1 after construction, Retain makes it 2, and Release makes it
            // 1 and pushes to the check pool. The flag then blocks another push until
            // ExitReleaseCheckPool runs.
            if (this.refCount == 1 && !this.m_EnterReleaseCheckPoolFlag)
            {
                m_EnterReleaseCheckPoolFlag = true;
                UnityFactory.factory.PushCheckPool(this);
            }
            else if (this.refCount <= 0)
            {
                this.m_assetRefHolder.assetRef = null;
            }
        }

        //强制清理.
        public void Clear()
        {
            // Decrements without the check-pool step, so a holder at count 1 drops its asset
            // reference at once.
            this.refCount--;
            if (this.refCount <= 0)
            {
                this.m_assetRefHolder.assetRef = null;
            }
        }

        public bool ExitReleaseCheckPool()
        {
            m_EnterReleaseCheckPoolFlag = false;
            return refCount <= 1;
        }
    }
}
