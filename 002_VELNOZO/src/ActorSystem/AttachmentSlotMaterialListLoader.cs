/*
 * Loads a MaterialListAsset from an asset bundle and passes it, with the loader's asset reference,
 * to the owning slot when the recipe finishes.
 */
namespace ActorSystem
{
    using AssetBundleSystem;
    using AssetBundleSystem.Loader;
    using Pools;

    public sealed class AttachmentSlotMaterialListLoader : AttachmentSlotAssetLoader, IRecyclable
    {
        private MaterialListAsset m_LoadedMaterial;
        /// <summary>
        /// Created with the instance and reused across pool cycles; Unload clears it.
        /// </summary>
        private AssetRefLoaderGeneric<MaterialListAsset> m_MaterialLoader = new AssetRefLoaderGeneric<MaterialListAsset>();

        public override void Recycle()
        {
            AttachmentSlotAssetLoaderPool.Recycle(this);
        }

        public override void Unload()
        {
            if (m_LoadedMaterial)
            {
                m_LoadedMaterial = null;
            }
            m_MaterialLoader.Clear();
        }

        public override void OnLoadFinish(AttachmentSlotAssetLoaderRecipe recipe)
        {
            MaterialListAsset loadedMat = this.m_LoadedMaterial;
            // Cleared before the hand-off so that Unload during recycling no longer holds the
            // asset.
            m_LoadedMaterial = null;
            owner.OnMaterialLoadFinish(loadedMat, m_MaterialLoader.assetRef);
        }

        public void LoadMaterial(string assetbundleName)
        {
            m_MaterialLoader.LoadAsset(assetbundleName, null, OnMaterialLoad, null, AttachmentSlotAssetLoader.materialLoaderSyncLoadFlag, 0, eABLoadPriority.VERY_HIGH);
        }

        /// <summary>
        /// A null result is stored as well and still marks the loader done, so the owner may
        /// receive null.
        /// </summary>
        private void OnMaterialLoad(object[] args, MaterialListAsset prefab)
        {
            m_LoadedMaterial = prefab;
            this.m_IsDone = true;
        }
    }
}
