/*
 * Carries one request to place a sprite from an atlas bundle into a Spine slot, and holds a
 * counted reference on the CustomAtlasRegion it was finished with. Create fills in the names, and
 * SetSlot supplies the slot and callback.
 */
using Common;
using Spine;
using Spine.Unity;
using UnityEngine;
using AssetBundleSystem;
using AssetBundleSystem.Loader;

namespace SpineSurport
{
    public class RegionAttachmentReq
    {
        public Slot slot;
        public string slotName;
        public string assetBundleName;
        public string spriteName;
        public AtlasRegion region;
        public LoadRegionAttachmentCallback callBack;
        
        private CustomAtlasRegion m_customAtlas=null;
        
        /// <summary>
        /// Clearing callBack also makes the manager skip this request when its atlas finishes
        /// loading. This method gives back the count taken in Finish.
        /// </summary>
        public void Cancel()
        {
            callBack = null;
            if (m_customAtlas != null)
            {
                m_customAtlas.Release();
                m_customAtlas = null;
            }
        }

        /// <summary>
        /// region and atlas are both null when the atlas failed to load. Only region is null when
        /// the sprite name is not in the atlas.
        /// </summary>
        public void Finish(AtlasRegion region,CustomAtlasRegion atlas)
        {
            m_customAtlas = atlas;
            if (m_customAtlas!=null)
            {
                m_customAtlas.Retain();
            }
            this.region = region;
            if (callBack != null)
            {
                callBack(this);
            }
        }

        public void SetSlot(Slot slot,LoadRegionAttachmentCallback callBack)
        {
            this.slot = slot;
            this.callBack = callBack;
        }

        /// <summary>
        /// The returned request has no slot or callback until SetSlot is called.
        /// </summary>
        public static RegionAttachmentReq Create(string slotName, string abName, string spName)
        {
            return new RegionAttachmentReq()
            {
                slotName = slotName,
                assetBundleName = abName,
                spriteName = spName
            };
        }
    }
}
