/*
 * Spawns a skin mesh GameObject from an asset bundle through a pooled spawner and passes it to the
 * owning slot when the recipe finishes. LoadMesh starts the spawn. OnLoadMesh keeps the pooled
 * handle and the object and marks the loader done. OnMeshLoadFinish then activates the object,
 * applies the owner's LOD and hands it over.
 */
namespace ActorSystem
{
    using UnityEngine;
    using Pools;
    using AssetBundleSystem;
    using AssetBundleSystem.Loader;
    using PoolSystem;

    public sealed class AttachmentSlotMeshLoader : AttachmentSlotAssetLoader, IRecyclable
    {
        private GameObject m_LoadedMesh;
        private GameObjectSpawner m_MeshLoader;
        private PooledAsset m_PooledAsset;

        public override void Recycle()
        {
            AttachmentSlotAssetLoaderPool.Recycle(this);
        }

        /// <summary>
        /// Only an object not yet handed over is despawned. After OnMeshLoadFinish the field is
        /// null and the object stays with the owner.
        /// </summary>
        public override void Unload()
        {
            if (m_LoadedMesh)
            {
                m_PooledAsset.Despawn();
                m_PooledAsset = null;
                m_LoadedMesh = null;
            }
            if (m_MeshLoader != null)
            {
                m_MeshLoader.Destroy();
            }
        }

        public override void OnLoadFinish(AttachmentSlotAssetLoaderRecipe recipe)
        {
            OnMeshLoadFinish();
        }

        private void OnMeshLoadFinish()
        {
            if (m_LoadedMesh == null)
            {
                return;
            }

            if (!m_LoadedMesh.activeSelf)
            {
                m_LoadedMesh.SetActive(true);
            }

            var lod = m_LoadedMesh.GetComponent<Rendering.LODBase>();
            if (lod != null)
            {
                lod.SetLOD(owner.m_RendererLOD);
            }

            GameObject loadedModel = this.m_LoadedMesh;
            // Clearing the field transfers ownership, so Unload during recycling leaves the
            // owner's object alone.
            m_LoadedMesh = null;

            owner.OnMeshLoadFinish(loadedModel);
        }

        public void LoadMesh(string assetbundleName)
        {
            if (m_MeshLoader == null)
            {
                // Created on first use and reused across pool cycles.
                m_MeshLoader = new GameObjectSpawner(s_poolname);
            }
            m_MeshLoader.SetCallback(OnLoadMesh);
            // The bundle name is passed along as the callback argument.
            m_MeshLoader.SpawnGameObject(assetbundleName, null, new object[] { assetbundleName },
                AttachmentSlotAssetLoader.meshLoaderSyncLoadFlag, 0, eABLoadPriority.VERY_HIGH);
        }

        private void OnLoadMesh(object[] args, PoolSystem.PooledAsset pooledAsset)
        {
            m_PooledAsset = pooledAsset;
            this.SetMeshObject(pooledAsset.gameObject);
        }

        private void SetMeshObject(GameObject newGO)
        {
            // A missing object records an error and stores nothing.
            if (newGO == null)
            {
                this.error = "unable to load mesh";
                return;
            }

            this.m_LoadedMesh = newGO;
            this.m_IsDone = true;
        }
    }
}
