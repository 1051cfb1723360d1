/*
 * Loads a sprite into one SpriteRenderer while keeping its asset reference in the base holder.
 * Every load increments m_LoadSessionID and passes the new value as its only argument. The
 * callback ignores any result whose id is no longer current, so only the latest request is
 * applied. CancelLoaded increments the id so that loads still in flight are ignored, and it clears
 * both the renderer and the held reference.
 */
using UnityEngine;

namespace AssetBundleSystem.Loader
{
    public class AssetRef2DSpriteLoaderMono : AssetRefHolderMono
    {
        protected uint m_LoadSessionID;

        private SpriteRenderer m_SpriteRenderer;

        public void LoadSpriteAsset(SpriteRenderer sr, string assetbundleName, string assetName,
            bool syncLoad = true)
        {
            m_SpriteRenderer = sr;
            // The id is boxed as uint, matching the (uint) unboxing in OnAssetRefLoaded.
            object[] args = new object[] {++m_LoadSessionID};
            AssetLoader.LoadAssetSpriteAndAltas(args, assetbundleName, assetName,
                syncLoad, true, OnAssetRefLoaded, true);
        }

        public void LoadIconAsset(SpriteRenderer sr, string assetName, bool syncLoad = true, bool cache = true)
        {
            m_SpriteRenderer = sr;
            object[] args = new object[] {++m_LoadSessionID};
            AssetLoader.LoadAssetSpriteFromAtlas(args, assetName, syncLoad, true, OnAssetRefLoaded, true);
        }

        protected void OnAssetRefLoaded(object[] args, Sprite result, IAssetRef newAssetRef)
        {
            if (m_assetRefHolder == null)
                return;
            if ((uint) args[0] != m_LoadSessionID)
                return;
            // The reference is kept even when the renderer is null, until CancelLoaded or another
            // load replaces it.
            assetRef = newAssetRef;
            if (m_SpriteRenderer != null)
                m_SpriteRenderer.sprite = result;
        }


        public void CancelLoaded()
        {
            m_SpriteRenderer = null;
            m_LoadSessionID++;
            assetRef = null;
        }
    }
}
