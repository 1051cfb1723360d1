/*
 * Component wrapper that owns an AssetRefLoaderGeneric<T0>. It forwards LoadAsset and exposes the
 * holder's assetRef and unloadFlag. Awake and OnEnable set isLoaderActiveAndEnabled, and OnDisable
 * clears it, for subclasses. Destroying the component disposes the holder.
 */
using UnityEngine;

namespace AssetBundleSystem.Loader
{
    public class AssetRefLoaderGenericMono<T0> : MonoBehaviour where T0 : UnityEngine.Object
    {
        protected AssetRefLoaderGeneric<T0> m_assetRefHolder = new AssetRefLoaderGeneric<T0>();

        protected bool isLoaderActiveAndEnabled;

        /// <summary>
        /// Protected so that subclasses can read or replace the holder's single reference.
        /// </summary>
        protected IAssetRef assetRef
        {
            get { return m_assetRefHolder.assetRef; }
            set { m_assetRefHolder.assetRef = value; }
        }

        public bool unloadFlag
        {
            get { return m_assetRefHolder.unloadFlag; }
            set { m_assetRefHolder.unloadFlag = value; }
        }

        public void LoadAsset(string assetbundleName, string assetName, LoadAssetCallback<T0> callback,
            object[] args = null, bool syncLoad = true, int cacheGroup = 0,
            eABLoadPriority priority = eABLoadPriority.eMid)
        {
            m_assetRefHolder.LoadAsset(assetbundleName, assetName, callback, args, syncLoad, cacheGroup, priority);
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

        protected virtual void OnDestroy()
        {
            m_assetRefHolder.Dispose();
        }
    }
}
