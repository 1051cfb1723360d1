/*
 * Base component for showing one sprite loaded from a bundle or an atlas, with the reference kept
 * in the inherited holder. Each load sends an incremented m_LoadSessionID. The callback ignores
 * any id that is no longer current, then stores the reference and passes the sprite to
 * OnSpriteLoaded, which subclasses override to display it. CancelLoaded increments the id and
 * drops the held reference.
 */
using UnityEngine;
using UnityEngine.UI;

namespace AssetBundleSystem.Loader
{
    public partial class AssetRefSpriteLoaderMono : AssetRefHolderMono
    {
        protected uint m_LoadSessionID;

        protected void LoadSpriteAsset(string assetbundleName, string assetName, bool syncLoad = true)
        {
            // The boxed uint must match the (uint) unboxing in OnAssetRefLoaded.
            object[] args = new object[] {++m_LoadSessionID};
            AssetLoader.LoadAssetSpriteAndAltas(args, assetbundleName, assetName, syncLoad,
                true, OnAssetRefLoaded, true);
        }

        public void LoadIconAsset( string assetName, bool syncLoad = true, bool cache = true)
        {
            object[] args = new object[] {++m_LoadSessionID};
            AssetLoader.LoadAssetSpriteFromAtlas(args, assetName, syncLoad, true, OnAssetRefLoaded, true);
        }

        protected void OnAssetRefLoaded(object[] args, Sprite result, IAssetRef newAssetRef)
        {
            if (this.m_assetRefHolder == null)
                return;
            if ((uint) args[0] != m_LoadSessionID)
                return;

            this.assetRef = newAssetRef;
            OnSpriteLoaded(result);
        }

        /// <summary>Shows the loaded sprite (null when the load failed); the subclasses do it.</summary>
        protected virtual void OnSpriteLoaded(Sprite sprite)
        {
        }

        public void CancelLoaded()
        {
            // Incrementing the id makes any load still in flight fail the session check, so it is
            // never shown.
            m_LoadSessionID++;
            this.assetRef = null;
        }
    }
}
