/*
 * Spawns the attachment's main model GameObject through a pooled spawner and hands it to the
 * owning slot, along with the recipe, when the recipe finishes. LoadModel starts the spawn and can
 * route a download-needed notice to the owner's effect. OnLoadModel stores the pooled handle and
 * passes the object to SetModelObject, which marks the loader done. A failed spawn is replaced by
 * a capsule carrying an Animator, so the owner still gets a model.
 */
namespace ActorSystem
{
    using UnityEngine;
    using Pools;
    using AssetBundleSystem;
    using AssetBundleSystem.Loader;
    using PoolSystem;

    public sealed class AttachmentSlotModelLoader : AttachmentSlotAssetLoader, IRecyclable
    {
        private GameObject m_LoadedModel;
        private GameObjectSpawner m_ModelLoader;
        private PooledAsset m_PooledAsset;

        public override void Recycle()
        {
            AttachmentSlotAssetLoaderPool.Recycle(this);
        }

        /// <summary>
        /// Despawns only a model still held here. Once OnLoadFinish has handed the model over, the
        /// field is null and the pooled asset is left with the owner.
        /// </summary>
        public override void Unload()
        {
            if (m_LoadedModel)
            {
                m_PooledAsset.Despawn();
                m_PooledAsset = null;
                m_LoadedModel = null;
            }

            if (m_ModelLoader != null)
            {
                m_ModelLoader.Destroy();
            }
        }

        public override void OnLoadFinish(AttachmentSlotAssetLoaderRecipe recipe)
        {
            if (m_LoadedModel == null)
            {
                return;
            }

            if (!m_LoadedModel.activeSelf)
            {
                m_LoadedModel.SetActive(true);
            }

            // The owner's renderer LOD is applied only if the model carries an LODBase component.
            var lod = m_LoadedModel.GetComponent<Rendering.LODBase>();
            if (lod != null)
            {
                lod.SetLOD(owner.m_RendererLOD);
            }

            GameObject loadedModel = this.m_LoadedModel;
            m_LoadedModel = null;
            owner.OnModelLoadFinish(loadedModel, recipe, null);
        }

        public void LoadModel(string assetbundleName, bool enableLoadingEffect)
        {
            if (m_ModelLoader == null)
            {
                m_ModelLoader = new GameObjectSpawner(s_poolname);
            }

            m_ModelLoader.SetCallback(OnLoadModel);

            // With the flag off, this call sets no download callback on the spawner.
            if (enableLoadingEffect)
            {
                m_ModelLoader.SetNeedDownloadCallback(owner.OnShowDownloadEffect);
            }
            m_ModelLoader.SpawnGameObject(assetbundleName, null, new object[] { assetbundleName },
                AttachmentSlotAssetLoader.modelLoaderSyncLoadFlag, 0, eABLoadPriority.VERY_HIGH);
        }

        private void SetModelObject(GameObject newGO)
        {
            if (newGO != null)
            {
                m_LoadedModel = newGO;
            }
            else
            {
                this.error = "unable to load Model";
                // The error is recorded for later inspection, while the capsule and its Animator
                // let the rest of the load proceed.
                m_LoadedModel = GameObject.CreatePrimitive(PrimitiveType.Capsule);
                m_LoadedModel.AddComponent<Animator>();
            }

            this.m_IsDone = true;
        }

        private void OnLoadModel(object[] args, PoolSystem.PooledAsset pooledAsset)
        {
            m_PooledAsset = pooledAsset;
            this.SetModelObject(pooledAsset.gameObject);
        }
    }
}
