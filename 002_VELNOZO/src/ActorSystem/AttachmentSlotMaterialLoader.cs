/*
 * Loads a single Material from an asset bundle for an attachment slot. When the recipe finishes,
 * it passes the material with its asset reference to the owner. If the load yields nothing, it
 * substitutes a red placeholder material.
 */
namespace ActorSystem
{
    using UnityEngine;
    using Pools;
    using AssetBundleSystem;
    using AssetBundleSystem.Loader;

    public sealed class AttachmentSlotMaterialLoader : AttachmentSlotAssetLoader, IRecyclable
    {
        private Material m_LoadedMaterial;
        /// <summary>
        /// Kept for the instance's whole life and reused after recycling; Unload clears it.
        /// </summary>
        private AssetRefMaterialLoader m_MaterialLoader = new AssetRefMaterialLoader();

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
            Material material = this.m_LoadedMaterial;
            // Cleared before the hand-off so that Unload during recycling no longer refers to the
            // material.
            m_LoadedMaterial = null;
            owner.OnMaterialLoadFinish(material, m_MaterialLoader.assetRef);
        }

        public void LoadMaterial(string assetbundleName)
        {
            m_MaterialLoader.LoadAsset(assetbundleName, null, OnMaterialLoad, null, AttachmentSlotAssetLoader.materialLoaderSyncLoadFlag, 0, eABLoadPriority.VERY_HIGH);
        }

        private void OnMaterialLoad(object[] args, Material prefab)
        {
            if (prefab != null)
            {
                m_LoadedMaterial = prefab;
            }
            else
            {
                // On failure the error is recorded and a plain red material is built, so the owner
                // still receives a material.
                this.error = "unable to load Material ";
                m_LoadedMaterial = new Material(UnityEngine.Shader.Find("Custom/Common/Color"));
                m_LoadedMaterial.SetColor("_Color", UnityEngine.Color.red);
            }
            this.m_IsDone = true;
        }
    }
}
