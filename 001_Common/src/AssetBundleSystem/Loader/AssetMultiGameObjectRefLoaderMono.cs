/*
 * Component wrapper that owns an AssetMultiGameObjectRefLoader and forwards load, unload, despawn
 * and respawn calls to it. isLoaderActiveAndEnabled mirrors the component's enabled state for
 * subclasses: Awake and OnEnable set it, OnDisable clears it. Destroying the component disposes
 * the holder.
 */
using UnityEngine;

namespace AssetBundleSystem.Loader
{
    public class AssetMultiGameObjectRefLoaderMono : MonoBehaviour
    {
        protected AssetMultiGameObjectRefLoader m_assetRefHolder = new AssetMultiGameObjectRefLoader();
        protected bool isLoaderActiveAndEnabled;

        public virtual void LoadGameObject(string assetbundleName, string assetName, int id,
            LoadAssetMultiCallback<GameObject> callback, bool syncLoad = true, int cache = 0,
            eABLoadPriority priority = eABLoadPriority.eMid)
        {
            m_assetRefHolder.LoadGameObject(assetbundleName, assetName, id, callback, syncLoad, cache, priority);
        }

        public void UnLoad(int index)
        {
            m_assetRefHolder.Unload(index);
        }

        protected void OnDespawn()
        {
            m_assetRefHolder.OnDespawn();
        }

        public void OnRespawn()
        {
            m_assetRefHolder.OnRespawn();
        }

        protected virtual void Awake()
        {
            isLoaderActiveAndEnabled = true;
        }

        protected virtual void OnDisable()
        {
            isLoaderActiveAndEnabled = false;
        }

        protected virtual void OnEnable()
        {
            isLoaderActiveAndEnabled = true;
        }

        /// <summary>
        /// The holder lives exactly as long as the component, so it is disposed here.
        /// </summary>
        protected virtual void OnDestroy()
        {
            m_assetRefHolder.Dispose();
        }
    }
}
